/// <summary>The sun ice ball, a crystal's source of a hawk.</summary>
public class SolarWupi2 : BaseWupi
{
}
