/*
 * Closes the confirm panel without sending anything.
 */
using UnityEngine;

public class ConfirmCloseClick : MonoBehaviour
{
	public GameObject panel_confirm;

	void OnClick ()
	{
		panel_confirm.SetActive (false);
	}
}
