/*
 * Hides the player panel when clicked.
 */
using UnityEngine;

public class TeamBackClick : MonoBehaviour {

    public GameObject panel_player;

    void OnClick()
    {
        panel_player.SetActive(false);
    }
}
