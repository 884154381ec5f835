/// <summary>
/// Six player-data categories, PlayerHandThings through PlayerCamera, numbered zero to five.
/// </summary>
public enum PrefsPlayerInfo
{
	PlayerHandThings,
	PlayerTool,
	PlayerHealthInfo,
	PlayerWeather,
	PlayerInfo,
	PlayerCamera
}
