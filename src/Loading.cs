/*
 * Blinks a loading animation by swapping two sprites every 0.1 seconds for as long as the
 * component stays enabled.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
    public UISprite spr_effect1;
    public UISprite spr_effect2;
    public UISprite spr_lb;
    bool bStart;

    /// <summary>
    /// num is kept across enables, so the blink resumes with whichever sprite was due next.
    /// </summary>
    private int num = 1;

    void OnEnable()
    {
        bStart = true;
        StartCoroutine(crtLoading());
    }

    void OnDisable()
    {
        // Clearing the flag ends the while loop at its next check.
        bStart = false;
    }

    IEnumerator crtLoading()
    {
        while (bStart)
        {
            if (num == 1)
            {
                num = 2;
                spr_effect1.gameObject.SetActive(true);
                spr_effect2.gameObject.SetActive(false);
            }
            else
            {
                num = 1;
                spr_effect1.gameObject.SetActive(false);
                spr_effect2.gameObject.SetActive(true);
            }

            yield return new WaitForSeconds(.1f);
        }
    }
}
