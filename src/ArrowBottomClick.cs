/*
 * Click handler with an inspector-set nType; its OnClick does nothing.
 */
using UnityEngine;

public class ArrowBottomClick : MonoBehaviour
{
	public int nType;

	void OnClick ()
	{
	}

}
