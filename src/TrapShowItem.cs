/*
 * Shows a trap's distance from the player and, when it has any, three animal icons. The images
 * then fade, and the object hides itself once the show time runs out.
 */
using UnityEngine;
using UnityEngine.UI;
public class TrapShowItem : MonoBehaviour
{
    public Image trapIcon;
    public Text distanceText;
    public Image animalIcon1;
    public Image animalIcon2;
    public Image animalIcon3;
    public Image[] allImages;
    private float showingTime;

    private void Update()
    {
        if(showingTime > 0)
        {
            showingTime -= Time.deltaTime;
            for(int i = 0; i < allImages.Length; i++)
            {
                // Alpha equals the seconds left, so a long show time stays opaque and the visible
                // fade happens in the last second.
                allImages[i].color = new Color(1, 1, 1, showingTime);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void ShowTrapAnimals(TrapShowing item,float showTime)
    {
        gameObject.SetActive(true);
        // A non-null animalIcons needs at least three entries, since indexes 0 to 2 are read.
        if(item.animalIcons != null)
        {
            if (!animalIcon1.gameObject.activeInHierarchy)
                animalIcon1.gameObject.SetActive(true);
            if (!animalIcon2.gameObject.activeInHierarchy)
                animalIcon2.gameObject.SetActive(true);
            if (!animalIcon3.gameObject.activeInHierarchy)
                animalIcon3.gameObject.SetActive(true);
            if (!distanceText.gameObject.activeInHierarchy)
                distanceText.gameObject.SetActive(true);

            animalIcon1.sprite = item.animalIcons[0];
            animalIcon2.sprite = item.animalIcons[1];
            animalIcon3.sprite = item.animalIcons[2];
            // The distance is cut to whole units, so 12.7 shows as "12M".
            int dis = (int)(Vector3.Distance(item.trapTransform.position, PeoplePlayer.instance.transform.position));
            distanceText.text = dis.ToString() + "M";
        }
        else
        {
            if (animalIcon1.gameObject.activeInHierarchy)
                animalIcon1.gameObject.SetActive(false);
            if (animalIcon2.gameObject.activeInHierarchy)
                animalIcon2.gameObject.SetActive(false);
            if (animalIcon3.gameObject.activeInHierarchy)
                animalIcon3.gameObject.SetActive(false);
            // The distance text is shown in both branches; only the animal icons differ.
            if (!distanceText.gameObject.activeInHierarchy)
                distanceText.gameObject.SetActive(true);

            int dis = (int)(Vector3.Distance(item.trapTransform.position, PeoplePlayer.instance.transform.position));
            distanceText.text = dis.ToString() + "M";
        }
        for (int i = 0; i < allImages.Length; i++)
        {
            // Resets full opacity so that a repeated call restarts the fade from the beginning.
            allImages[i].color = new Color(1, 1, 1, 1);
        }
        showingTime = showTime;
    }
}
