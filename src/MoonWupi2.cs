/// <summary>The moon ice ball, a crystal's source of a wolf.</summary>
public class MoonWupi2 : BaseWupi
{
}
