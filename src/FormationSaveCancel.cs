/*
 * Hides close_object on click; nothing is sent.
 */
using UnityEngine;

public class FormationSaveCancel : MonoBehaviour
{
	public GameObject close_object;

	void OnClick ()
	{
		close_object.SetActive(false);
	}
}
