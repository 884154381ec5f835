/// <summary>
/// The light of the dark places: the cave's light and the player's light now, and the player's
/// light when it is hidden.
/// </summary>
public class DarkCtrl
{
	public float CaveAreaLightCurrent = 1f;

	public float PlayerLightCurrent = 1f;

	public int PlayerLightProduceHide;
}
