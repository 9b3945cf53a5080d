/*
 * Forwards a click to the label's TypeWriter so the whole text appears at once.
 */
using UnityEngine;

public class TutorialSkipText : MonoBehaviour {
    public UILabel label;

    void OnClick()
    {
        TypeWriter cw = label.GetComponent<TypeWriter>();
        cw.OnClick();
    }
}
