/// <summary>
/// The tutorial steps whose progress is kept.
/// </summary>
public class TutorialDefines
{
	public const int PREGUIDE_P2_GET_SHOCK_TRAP_MATERIAL = 1;

	public const int PREGUIDE_TASK_8_FINISH = 2;
}
