/// <summary>
/// Twelve shop items, ShowFireTime through TrapShowAnimal, numbered zero to eleven.
/// </summary>
public enum ShopThing
{
	ShowFireTime,
	KnowWeather,
	FireTimeAdd60,
	ThrowThingAdd2,
	PackageAdd5,
	BirdEyes,
	YingdiAdd200,
	ClothesAddLife,
	WaterFast,
	NightEyes,
	ToolAdd15,
	TrapShowAnimal
}
