/*
 * Swaps the login view for the join view and shows tutorial step 2.
 */
using UnityEngine;

public class LoginJoinClick : MonoBehaviour {

    public GameObject object_login;
    public GameObject object_join;

    void OnClick() {
        object_login.SetActive(false);
        object_join.SetActive(true);
        Tutorial.Instance.show(2, null);
    }
}
