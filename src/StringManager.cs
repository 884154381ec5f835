/// <summary>
/// The game's tag, sound, animation and instruction names.
/// </summary>
public static class StringManager
{
	/// <summary>
	/// Same text as GameTag.PLAYER. Because these are const, their values are copied into each
	/// caller at compile time, so a changed value needs the callers rebuilt.
	/// </summary>
	public const string Person_Tag = GameTag.PLAYER;

	public const string Sound_PutBack = "putBack";

	public const string Sound_Pick = "pick";

	public const string Wupi_HuluShanCaiji = "Wupi_HuluShanCaiji";

	public const string Wupi_HuluTryDo = "HuluTryDo";

	public const string Wupi_HuluShakeEnd = "HuluShakeEnd";

	public const string Wupi_PauseAnimation = "Pause";

	public const string Wupi_BarUse1 = "BarUse1";

	public const string Wupi_Tag = "wupi";

	public const string Sound_LightsaberHit1 = "LightsaberHit1";

	public const string Wupi_HideAnimation = "Hide";
}
