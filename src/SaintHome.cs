/// <summary>
/// Twelve members valued 0 to 11 in declared order.
/// </summary>
public enum SaintHome
{
	Baiyang,
	Jinniu,
	Shuangzi,
	Juxie,
	Shizi,
	Chunv,
	Tiancheng,
	Tianxie,
	Sheshou,
	Mojie,
	Shuiping,
	Shuangyu
}
