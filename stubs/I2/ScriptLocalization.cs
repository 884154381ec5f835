// Stand-in for the I2 Localization asset (I2.Loc): it holds no translations, so a term reads as itself.
namespace I2.Loc
{
	public static class ScriptLocalization
	{
		public static string Get(string term)
		{
			return term;
		}
	}
}
