/// <summary>
/// Twenty-three task kinds with implicit values from zero to twenty-two, so inserting a member
/// shifts the value of every later one.
/// </summary>
public enum TaskType
{
	GetSomeThing,
	EatSomeThing,
	BuildSomeThing,
	CookSomeThing,
	FightSomething,
	CatchThingByStone,
	CatchThingByZhucha,
	CatchThingByGong,
	CatchThingByTrap,
	SlideFloorWood,
	SlideFloorStone,
	DrinkWaterInRiver,
	DrinkWaterInBox,
	EatFruit,
	EatMeat,
	EatCo3,
	AddFireWood,
	TrustShiwu,
	TrustWater,
	TrustTili,
	TrustHealth,
	CatchThingByBaozhu,
	FireAll_0
}
