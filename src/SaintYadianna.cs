/*
 * Shield of the trial 20/21 area. While that trial is unfinished, the player entering the trigger
 * shows the shield and plays its audio, and leaving hides the shield again; the audio is not
 * stopped on leaving.
 */
using UnityEngine;

/// <summary>
/// 亚丹娜 圣盾
/// </summary>
public class SaintYadianna : BaseWupi
{
    public GameObject dunpai;
    public AudioSource ydnSource;
    bool isPlayMusice = false;


    public override void BeShow(Vector3 pos,float scal, string tag, int status,bool isFirstBuild)
	{
        base.BeShow(pos,scal,tag,status,isFirstBuild);

    }


    private void Init()
    {


    }
    /// <summary>
    /// This is public and does not check the finish flag itself; only the trigger handler applies
    /// that guard.
    /// </summary>
    public void GetYadiannaDunpai()
    {
        this.dunpai.SetActive(true);
        //播放音乐
        this.ydnSource.Play();
        this.isPlayMusice = true;
          
    }


    private void OnTriggerEnter(Collider collider)
    {
        if (!GlobalVariable.task20or21IsFinish)
        {
            if(collider.gameObject.tag == GameTag.PLAYER)
            {
                this.GetYadiannaDunpai();
            }
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        if (!GlobalVariable.task20or21IsFinish)
        {
            if (collider.gameObject.tag == GameTag.PLAYER)
            {
                this.dunpai.SetActive(false);
            }
        }
    }
}
