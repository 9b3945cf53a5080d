/*
 * On click, returns from join to login and calls Tutorial.show with 1.
 */
using UnityEngine;

public class LoginBackClick : MonoBehaviour{

	public GameObject object_login;
	public GameObject object_join;

	void OnClick(){
		object_login.SetActive (true);
		object_join.SetActive (false);

		Tutorial.Instance.show (1, null);
	}
}
