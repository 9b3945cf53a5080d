/*
 * Clicking the empty area closes the slide menu by re-showing the current panel.
 */
using UnityEngine;

public class EmptySpace : MonoBehaviour
{
    void OnClick()
    {
        PanelMgr.Instance.panelChange(PanelMgr.Instance.p_current);
    }
}
