/*
 * Per-frame coroutine that swells and then restores the close button's scale, disabling the button
 * meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class IndexTrap : BaseIndex
{
    //再见面部分-----------------------------------------
    private IEnumerator CloseBtnAnimation()
    {
        CloseBtn.enabled = false;
        Count = 0;
        // In the grow phase Count runs from 0 to 4, giving five frames of +0.5.
        while (Count < 5)
        {
            yield return 0;
            CloseBtn.localScale += new Vector3(0.5f, 0.5f, 0.5f);
            Count++;
        }
        Count = 5;
        // In the shrink phase Count runs from 5 to 14, giving ten frames of -0.25, so a scale of
        // 3.5 returns to 1.
        while (Count < 15)
        {
            yield return 0;
            CloseBtn.localScale -= new Vector3(0.25f, 0.25f, 0.25f);
            Count++;
        }
        
        CloseBtn.enabled = true;

    }
}
