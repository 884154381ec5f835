namespace hideTask
{
	/// <summary>
	/// The big ruin and marshes quest's personality scores.
	/// </summary>
	public static class BigRuinAndMarshes
	{
		public static int PersonalityScore;

		public static int PersonalityScore1;
	}
}
