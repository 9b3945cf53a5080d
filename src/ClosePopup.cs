/*
 * Hides both assigned popup panels together when this object is clicked.
 */
using UnityEngine;

public class ClosePopup : MonoBehaviour {
	public GameObject panel_popup_c;
	public GameObject panel_popup_m;

    void OnClick() {
		panel_popup_c.SetActive(false);
		panel_popup_m.SetActive(false);
    }
}
