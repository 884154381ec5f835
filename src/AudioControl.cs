/// <summary>
/// The companion's sounds.
/// </summary>
public class AudioControl
{
	public static AudioControl instance = new AudioControl();

	public void ShuijiaoPlay()
	{
	}

	public void GuzhuGetSome()
	{
	}
}
