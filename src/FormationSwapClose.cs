/*
 * Click handler whose OnClick does nothing.
 */
using UnityEngine;

public class FormationSwapClose : MonoBehaviour
{
	void OnClick ()
	{

	}
}
