// The shop panel: ShopMgr with its three ShopMake tabs of six item
// tiles, each tab with its own bottom view (title, text, price, buy button), and the tab header.
using UnityEngine;

public static partial class Scene
{
    /// <summary>The shop: cash (center, shown first), gold (left) and stadium (right) tabs, each of six
    /// tiles (ShopViewInfo, ShopItemSelect) and its own bottom view (ShopBottomViewInfo) with ShopItemBuy on its
    /// button; the stadium tab's button shows only once a level is selected (ShopBottomViewInfo.draw).</summary>
    static void Shop(PanelMgr panels)
    {
        Inspector.Set<ShopViewInfo>(v =>
        {
            v.sprStarBg.spriteName = "star_bg";
            v.sprStar.spriteName = "star";
            v.sprStar.transform.parent = v.sprStarBg.transform;
            v.sprSelect.gameObject.SetActive(false);
        });
        Inspector.Set<ShopBottomViewInfo>(b =>
        {
            b.btn_buy.gameObject.AddComponent<ShopItemBuy>();
            Put<UILabel>(b.btn_buy.gameObject, "lb_buy").text = "BUY";
        });
        Inspector.Set<ShopMake>(m =>
        {
            ShopBottomViewInfo bottom = Put<ShopBottomViewInfo>(m.gameObject, "UI_item");
            foreach (GameObject item in new[] { m.item1, m.item2, m.item3, m.item4, m.item5, m.item6 })
            {
                item.AddComponent<ShopViewInfo>();
                ShopItemSelect select = item.AddComponent<ShopItemSelect>();
                Object.DestroyImmediate(select.UI_item);
                select.UI_item = bottom.gameObject;
            }
        });
        Inspector.Set<ShopMgr>(m =>
        {
            m.selectItem = null;
            m.UI_cash.AddComponent<ShopMake>();
            m.UI_gold.AddComponent<ShopMake>();
            m.UI_etc.AddComponent<ShopMake>().GetComponentInChildren<ShopBottomViewInfo>().btn_buy.gameObject.SetActive(false);
        });
        Put<ShopMgr>(panels.p_shop);
        TopMenu(panels.p_shop, 4, 2, 3, "골드", "캐시", "경기장");
    }
}
