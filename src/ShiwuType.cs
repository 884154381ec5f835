/// <summary>
/// The kinds of food: raw food to cook (guocu), fruit and vegetables (sugeng), drinks (shuipi), meat
/// and fish (rousiwei), and other food (qitatongwu).
/// </summary>
public enum ShiwuType
{
	none,
	guocu,
	sugeng,
	shuipi,
	rousiwei,
	qitatongwu
}
