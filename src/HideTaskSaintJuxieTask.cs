/*
 * Runs a timed dodge round started by GameStart. Update spawns ten prefab copies 1.5 seconds apart
 * and tweens each from startPoint, through a middle1List point and the matching middle2List point,
 * to endPoint, one second per leg, then destroys it. A spawn within one unit of the player is
 * removed and costs one of three lives. The round ends when the lives or the 20 seconds run out,
 * or when the player gets within one unit of gameEnd. EndTheGame reports the result a second
 * later.
 */
using DG.Tweening;
using UnityEngine;

public class HideTaskSaintJuxieTask : BaseWupi
{
    // Fields
    public Transform startPoint;
    public Transform endPoint;
    public Transform[] middle1List;
    public Transform[] middle2List;
    public HideTaskSaintJuxieGameStart gameStart;
    public HideTaskSaintJuxieGameEnd gameEnd;
    private bool startRun;
    private float timeBetween;
    private int pangxieCount;
    private float totalTime;
    public int leftNum;
    private string prefabName;

    // Methods
    private void Update()
    {
        if (!this.startRun)
        {
            return;
        }
        this.totalTime -= Time.deltaTime;
        this.timeBetween -= Time.deltaTime;
        if (this.timeBetween <= 0f && this.pangxieCount > 0)
        {
            this.timeBetween = 1.5f;
            this.pangxieCount--;
            // pangxieCount is decremented before this line, so with three lanes the spawns take
            // lanes 0, 2, 1, 0 and so on; middle2List is read with the same lane index, so it
            // needs at least as many entries.
            int lane = this.pangxieCount % this.middle1List.Length;
            // Parenting each spawn under startPoint is what lets the loop below find the live
            // ones.
            Transform pangxie = Instantiate(Resources.Load<GameObject>(this.prefabName), this.startPoint.position, Quaternion.identity, this.startPoint).transform;
            pangxie.gameObject.SetActive(true);
            pangxie.DOMove(this.middle1List[lane].position, 1f).OnComplete(delegate
            {
                pangxie.DOMove(this.middle2List[lane].position, 1f).OnComplete(delegate
                {
                    pangxie.DOMove(this.endPoint.position, 1f).OnComplete(delegate
                    {
                        Destroy(pangxie.gameObject);
                    });
                });
            });
        }
        foreach (Transform pangxie in this.startPoint)
        {
            if (Vector3.Distance(pangxie.position, PeoplePlayer.instance.transform.position) < 1f)
            {
                this.leftNum--;
                Destroy(pangxie.gameObject);
            }
        }
        if (this.leftNum <= 0 || this.totalTime <= 0f || Vector3.Distance(this.gameEnd.transform.position, PeoplePlayer.instance.transform.position) < 1f)
        {
            // Clearing startRun first stops both countdowns and keeps this branch from starting
            // the coroutine a second time.
            this.startRun = false;
            this.StartCoroutine(this.EndTheGame());
        }
    }
    private System.Collections.IEnumerator EndTheGame()
    {
        yield return new WaitForSeconds(1f);
        // Running out of lives or time outranks reaching gameEnd, so the task is finished only
        // when both still remain.
        if (this.leftNum <= 0 || this.totalTime <= 0f)
        {
            AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)LangKey.SaintJuxieFail));
        }
        else
        {
            SaintHome.Juxie.SetFinished();
            AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)LangKey.SaintJuxieFinish));
        }
    }
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        this.prefabName = "Place/saintJuxiePangxie";
    }
    public void GameStart()
    {
        if (!this.startRun)
        {
            this.startRun = true;
            this.timeBetween = 0f;
            this.pangxieCount = 10;
            this.totalTime = 20f;
            this.leftNum = 3;
        }
    }
    public HideTaskSaintJuxieTask()
    {
    }
}
