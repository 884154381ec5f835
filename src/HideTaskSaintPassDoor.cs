/*
 * Each time a player-tagged collider enters, marks finishHome finished and has the AI friend speak
 * the localized text for speakKey.
 */
using UnityEngine;

public class HideTaskSaintPassDoor : BaseWupi
{
    // Fields
    public SaintHome finishHome;
    public LangKey speakKey;

    // Methods
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == GameTag.PLAYER)
        {
            this.finishHome.SetFinished();
            AiFriendPanelController.instance.AiFriendSpeak(GameManager_Build.GetLocalStr((int)this.speakKey));
        }
    }
    public HideTaskSaintPassDoor()
    {
    }
}
