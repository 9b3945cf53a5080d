/*
 * Raises one widget's draw depth while its tutorial step is current, then restores it. Awake saves
 * the widget's depth and, when bTouch is set, its collider centre; a component with step 0 removes
 * itself. FixedUpdate watches Tutorial.nTutorialNumber. When it reaches nTutoNumber, the widget
 * gets depth 500, may get the hand sprite, and has its collider moved to z -200. Once the step
 * changes, both are restored and the component removes itself, so it acts only once.
 */
using UnityEngine;

public class TutorialDepth : MonoBehaviour {
    /// <summary>
    /// The step this widget belongs to; 0 disables the component.
    /// </summary>
    public int nTutoNumber;
    int nOriginDepth;
    bool bTuto;

    /// <summary>
    /// Depth used while the step is current.
    /// </summary>
    int nTutoDepth = 500;

    public bool bHand;

    public bool bTouch;
    Vector3 nOriginVec3 = new Vector3();

    void Awake()
    {
        if (gameObject.GetComponent<UIWidget>() != null)
        {
            nOriginDepth = gameObject.GetComponent<UIWidget>().depth;
        }

        if (bTouch && gameObject.GetComponent<BoxCollider>() != null)
            nOriginVec3 = gameObject.GetComponent<BoxCollider>().center;

        if (nTutoNumber == 0)
        {
            Destroy(this); 
            return;
        }
    }

    void FixedUpdate()
    {
        if (!bTuto)
        {
            // This also fires for a repeated step that show then hides, because show updates
            // nTutorialNumber first.
            if (Tutorial.Instance.nTutorialNumber == nTutoNumber)
            {
                bTuto = true;

                if (gameObject.GetComponent<UIWidget>() != null)
                {
                    gameObject.GetComponent<UIWidget>().depth = nTutoDepth;

                    if (bHand)
                    {
                        Tutorial.Instance.spr_hand.gameObject.SetActive(true);
                        // The hand becomes a sibling of the widget and takes its local position,
                        // so it sits on the widget's origin. It is left there after the step ends.
                        Tutorial.Instance.spr_hand.transform.parent = gameObject.GetComponent<UIWidget>().transform.parent;

                        Tutorial.Instance.spr_hand.transform.localPosition = gameObject.GetComponent<UIWidget>().transform.localPosition;
                    }
                }

                // Keeps x and y and moves the collider to z -200; the original centre comes back
                // from nOriginVec3.
                if (bTouch && gameObject.GetComponent<BoxCollider>() != null)
                    gameObject.GetComponent<BoxCollider>().center = new Vector3(nOriginVec3.x, nOriginVec3.y, -200);
            }
        }
        else if (Tutorial.Instance.nTutorialNumber != nTutoNumber)
        {
            // Reached when the step moves either forward or back. The widget is not raised again
            // for a repeat of its step, because the component is destroyed here.
            if (gameObject.GetComponent<UIWidget>() != null)
            {
                gameObject.GetComponent<UIWidget>().depth = nOriginDepth;
            }

            if (bTouch && gameObject.GetComponent<BoxCollider>() != null)
                gameObject.GetComponent<BoxCollider>().center = nOriginVec3;

            Destroy(this);
        }
    }
}
