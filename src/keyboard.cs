/*
 * Moves a panel up 150 units when this control is selected and back down by the same amount when
 * it is deselected.
 */
using UnityEngine;

public class keyboard : MonoBehaviour {

    public GameObject panel;

    /// <summary>
    /// Selects and deselects must come in pairs; two selects in a row leave the panel 300 units up.
    /// </summary>
    void OnSelect(bool isSelected)
    {
        if (isSelected)
        {
            panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, panel.transform.localPosition.y + 150, panel.transform.localPosition.z);
        }
        else
        {
            panel.transform.localPosition = new Vector3(panel.transform.localPosition.x, panel.transform.localPosition.y - 150, panel.transform.localPosition.z);
        }
    }
}
