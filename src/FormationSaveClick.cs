/*
 * Shows popup_save on click; nothing is saved here.
 */
using UnityEngine;

public class FormationSaveClick : MonoBehaviour
{
	public GameObject popup_save;

	void OnClick ()
	{
		popup_save.SetActive(true);
	}
}
