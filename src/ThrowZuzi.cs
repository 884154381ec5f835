/// <summary>
/// A thrown bamboo spear: it flies and lands as a stone does.
/// </summary>
public class ThrowZuzi : ThrowStone
{
}
