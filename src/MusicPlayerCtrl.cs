/// <summary>
/// The music: whether the battle's plays.
/// </summary>
public class MusicPlayerCtrl
{
	public bool isBattle;
}
