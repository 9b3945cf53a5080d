using UnityEngine;

/// <summary>
/// 이용 약관 확인
/// </summary>
public class TermClick : MonoBehaviour {

    public GameObject Popup_Term;

    void OnActivate(bool onActivate) {
        if (onActivate) {
            Popup_Term.SetActive(true);
        }
    }
}
