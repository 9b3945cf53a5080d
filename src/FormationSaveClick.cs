using UnityEngine;

public class FormationSaveClick : MonoBehaviour
{
	void OnClick ()
	{

	}
}
