/*
 * Opens the color grid and hides this button and the color text.
 */
using UnityEngine;

public class TeamColorClick : MonoBehaviour {

    public GameObject panel_grid;
    public GameObject color_text;

    void OnClick() {

        panel_grid.SetActive(true);

        this.gameObject.SetActive(false);
        color_text.SetActive(false);
    }
}
