/*
 * Advances the tutorial on click, but only once the current text is fully typed. Steps 9, 24 and
 * 47 go to tutorialAction. Any other step increments nTutorialNumber and shows the next one, which
 * show may hide if it was already reached.
 */
using UnityEngine;

public class TutorialNext : MonoBehaviour {

    void OnClick()
    {
        if (!Tutorial.Instance.bTextAppear)
            return;

        int nTutorialNumber = Tutorial.Instance.nTutorialNumber;
        
        if (nTutorialNumber == 9 || 
            nTutorialNumber == 24 || 
            nTutorialNumber == 47)
        {
            Tutorial.Instance.tutorialAction(nTutorialNumber);
        }
        else
        {
            // The pre-increment writes the field, and show then stores the same value.
            Tutorial.Instance.show(++Tutorial.Instance.nTutorialNumber);
        }
    }

    
}
