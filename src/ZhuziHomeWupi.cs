/// <summary>The bamboo monster's home, which drops bamboo when the monster has taken enough hits.</summary>
public class ZhuziHomeWupi : BaseWupi
{
	public void GenerateLoot()
	{
		GameManager.Instance.NatureObjCtrl.DropInnerWuping((int)Wuping.ZhuziTree, 1, transform.position, 0.5f, 0.1f, 3f, 5f, -1);
	}
}
