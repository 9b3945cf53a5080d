/*
 * Extends NGUI's typewriter effect so that Tutorial knows when the text has been fully typed.
 * FixedUpdate sets bTextAppear once the typed offset reaches the text length, and then shows the
 * next button for steps with bAppear. OnClick jumps straight to the full text.
 */
using UnityEngine;

public class TypeWriter : TypewriterEffect {

    void FixedUpdate()
    {
        if (!Tutorial.Instance.bTextAppear)
        {
            if (mText.Length == mOffset)
            {
                Tutorial.Instance.bTextAppear = true;
            }
        }

        // Steps whose appear flag is false never get the button from here.
        if(Tutorial.Instance.bAppear && Tutorial.Instance.bTextAppear)
            Tutorial.Instance.btn_next.gameObject.SetActive(true);
    }

    public void OnClick()
    {
        mOffset = mText.Length;
        mLabel.text = mText.Substring(0, mOffset);
        Tutorial.Instance.bTextAppear = true;
    }
}
