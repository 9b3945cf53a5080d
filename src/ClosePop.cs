/*
 * Hides the object in close when this widget receives OnClick.
 */
using UnityEngine;

public class ClosePop : MonoBehaviour {

    public GameObject close;

    void OnClick() {

        close.SetActive(false);
    }
}
