/// <summary>
/// The last story's steps that the birds' flights reach.
/// </summary>
public class StoryPlaneFinal
{
	public static StoryPlaneFinal instance = new StoryPlaneFinal();

	public bool birdFlewOver;

	public int birdFlyRunIndex = -1;

	public bool finalBirdFlewOver;

	public void Step1_BirdFlyOver()
	{
		birdFlewOver = true;
	}

	/// <summary>
	/// The flight-run bird went on to the point of the given index.
	/// </summary>
	public void BirdFlyRun_Step2(int index)
	{
		birdFlyRunIndex = index;
	}

	public void StoryFinalBridFlyOver()
	{
		finalBirdFlewOver = true;
	}
}
