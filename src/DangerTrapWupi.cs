/// <summary>A danger trap put in the world; its DangerTrapEnity trigger points back at it.</summary>
public class DangerTrapWupi : BaseTrapWupi
{
}
