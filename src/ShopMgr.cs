/*
 * Holds the shop's current selection and tab objects, and resets the view to the cash tab both at
 * startup and every time the object is enabled.
 */
using UnityEngine;

public class ShopMgr : MonoBehaviour {
    static ShopMgr _instance;
    public ShopInfo selectInfo;
    public GameObject selectItem;
    public GameObject UI_cash;
    public GameObject UI_gold;
    public GameObject UI_etc;

    void Awake() {
        UI_cash.SetActive(true);
        UI_gold.SetActive(false);
        UI_etc.SetActive(false);
    }

    void OnEnable() {
        UI_cash.SetActive(true);
        UI_gold.SetActive(false);
        UI_etc.SetActive(false);
    }

    /// <summary>
    /// Returns the cached instance, or else finds one in the scene, or else creates a new
    /// GameObject carrying this component.
    /// </summary>
    public static ShopMgr Instance {
        get {
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(ShopMgr)) as ShopMgr;
                if(_instance == null) _instance = new GameObject("ShopMgr", typeof(ShopMgr)).GetComponent<ShopMgr>();
            }
            return _instance;
        }
    }
}
