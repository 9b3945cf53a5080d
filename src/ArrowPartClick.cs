/*
 * Toggles between two menus on each click, hiding whichever of menu1 and menu2 is shown and
 * showing the other.
 */
using UnityEngine;

public class ArrowPartClick : MonoBehaviour
{
	public GameObject menu1, menu2;

	void OnClick ()
	{
		// Only menu1's state is read, so if both start hidden the first click shows menu1.
		if (menu1.activeSelf) {
			menu1.SetActive (false);
			menu2.SetActive (true);
		} else {
			menu1.SetActive (true);
			menu2.SetActive (false);
		}
	}

}
