/*
 * Makes this item the shop selection: stores its info in ShopMgr, redraws the bottom detail panel,
 * and moves the highlight from the previously selected item to this one.
 */
using UnityEngine;

public class ShopItemSelect : MonoBehaviour {
    public GameObject UI_item;

    void OnClick() {
        ShopViewInfo info = gameObject.GetComponent<ShopViewInfo>();
        ShopMgr.Instance.selectInfo = info._info;

        ShopBottomViewInfo bottom = UI_item.GetComponent<ShopBottomViewInfo>();
        bottom.draw(ShopMgr.Instance.selectInfo);

        // selectItem is null on the first selection, so nothing is hidden then.
        if(ShopMgr.Instance.selectItem != null) ShopMgr.Instance.selectItem.SetActive(false);
        ShopMgr.Instance.selectItem = info.sprSelect.gameObject;
        ShopMgr.Instance.selectItem.SetActive(true);
    }
}
