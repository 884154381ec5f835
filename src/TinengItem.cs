/*
 * Sets a build cost slot either as usable, with a sprite chosen by cost id and a "needed" count,
 * or as locked, with the third sprite at half opacity and its button off.
 */
using UnityEngine;
using UnityEngine.UI;
public class TinengItem : MonoBehaviour
{
    public Image tinengImage;
    public Text tinengNum;
    public bool canBuild;

    public void SetTinengEnable(int id, float num)
    {
        canBuild = true;
        tinengImage.GetComponent<Button>().interactable = true;
        tinengNum.gameObject.SetActive(true);
        tinengImage.color = new Color(1, 1, 1, 1);
        // Id 701 uses sprite 0 and 702 uses sprite 1; any other id keeps whatever sprite the image
        // already had.
        switch (id)
        {
            case 701:
                tinengImage.sprite = Build.Instance.tinengSprites[0];
                break;
            case 702:
                tinengImage.sprite = Build.Instance.tinengSprites[1];
                break;
            default:
                break;
        }
        tinengNum.text = "needed:" + ((int)num).ToString();
    }
    public void SetTinengDisable()
    {
        canBuild = false;
        tinengImage.GetComponent<Button>().interactable = false;
        tinengNum.gameObject.SetActive(false);
        tinengImage.color = new Color(1, 1, 1, 0.5f);
        tinengImage.sprite = Build.Instance.tinengSprites[2];
    }
}
