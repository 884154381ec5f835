/// <summary>The delegate types the timed helpers call back.</summary>
public class Tools
{
	public delegate void BoolFunc();
}
