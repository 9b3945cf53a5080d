/*
 * Handles the shared previous and next arrows. It first moves the TopMenuView on UI_title by
 * nLocation, then reads the view's new nCurrent to show the matching sub-panel. nMenuType selects
 * the screen: 1 team, 2 league, 3 trade, 4 shop. Every branch acts on the position after drawMenu,
 * so the call must come first.
 */
using UnityEngine;

/// <summary>
/// 다음/이전 버튼 공용
/// </summary>
public class TopMenuClick : MonoBehaviour {
    
    public GameObject UI_title;
    public int nMenuType;
    
    public int nLocation;   // 이전 or 다음

    TopMenuView view;

    void OnClick() {

        view = UI_title.GetComponent<TopMenuView>();
        view.drawMenu(nLocation);

        if (nMenuType == 1) {
            // All four team panels are hidden first. Position 3 then shows the formation, and any
            // other position shows the player list and, while the tutorial is incomplete, step 17.
            TeamMgr.Instance.panel_formation.SetActive(false);

            TeamMgr.Instance.panel_popup_player.SetActive(false);
            TeamMgr.Instance.panel_custom.SetActive(false);
            TeamMgr.Instance.panel_player.SetActive(false);

            // 포메이션
            if (view.nCurrent == 3) {
                TeamMgr.Instance.panel_formation.SetActive(true);
            }
            // 선수 목록
            else {
                TeamMgr.Instance.panel_player.SetActive(true);

                if (!Tutorial.Instance.bTutorialComplete)
                {
                    Tutorial.Instance.show(17, null);
                }
            }

        }

        else if (nMenuType == 2) {
            // Both league panels are hidden, then position 3 shows the team list and any other
            // position shows the match list.
            LeagueMgr.Instance.panel_matchinfo.SetActive(false);
            LeagueMgr.Instance.panel_teaminfo.SetActive(false);

            // 조목록
            if (view.nCurrent == 3) {
                LeagueMgr.Instance.panel_teaminfo.SetActive(true);
            }
            // 경기 목록
            else {
                LeagueMgr.Instance.panel_matchinfo.SetActive(true);
            }
        }

        else if (nMenuType == 3) {

            TradePanelMgr panel = TradePanelMgr.Instance;

            // 내팀 선수 보기
            if (view.nCurrent == 3) {
                // bTradeIn is set together with the panels: true with the trade-in panel at
                // position 3, and false with the trade-out panel otherwise.
                TradeMgr.Instance.bTradeIn = true;
                panel.Panel_trade_in.SetActive(true);
                panel.Panel_trade_out.SetActive(false);
            } else {
                TradeMgr.Instance.bTradeIn = false;
                panel.Panel_trade_in.SetActive(false);
                panel.Panel_trade_out.SetActive(true);
            }
        }

        else if (nMenuType == 4) {

            ShopMgr shopMgr = ShopMgr.Instance;

            GameObject shopPopup;

            // Position 1 shows the gold page, 2 the cash page, and any other value the etc page.
            // The chosen page's ShopMake is filled below.
            if (view.nCurrent == 1) {
                shopPopup = shopMgr.UI_gold;

                shopMgr.UI_gold.SetActive(true);
                shopMgr.UI_cash.SetActive(false);
                shopMgr.UI_etc.SetActive(false);
            }

            else if (view.nCurrent == 2) {
                shopPopup = shopMgr.UI_cash;

                shopMgr.UI_cash.SetActive(true);
                shopMgr.UI_gold.SetActive(false);
                shopMgr.UI_etc.SetActive(false);
            }

            else {
                shopPopup = shopMgr.UI_etc;

                shopMgr.UI_etc.SetActive(true);
                shopMgr.UI_gold.SetActive(false);
                shopMgr.UI_cash.SetActive(false);
            }

            ShopMake shopMake = shopPopup.GetComponent<ShopMake>();

            // nCount is the next slot to draw, starting at 1.
            int nCount = 1;

            // Items are picked in list order by index range: position 1 takes _idx 2000 to 2999, 2
            // takes 1000 to 1999, and 3 takes 3000 to 3999. With eight gold items, slots 1 to 6
            // get the first six and the loop breaks. With four, only slots 1 to 4 are drawn.
            for (int i = 0; i < AppDelegate.Instance.arrShopList.Count; i++)
            {
                ShopInfo shopInfo = AppDelegate.Instance.arrShopList[i];

                if(view.nCurrent == 1 && shopInfo._idx >= 2000 && shopInfo._idx < 3000)
                {
                    shopMake.drawShop(nCount, shopInfo);

                    // The break comes before the increment, so nCount never goes past slot 6.
                    if (nCount == 6)
                    {
                        break;
                    }

                    nCount++;
                }

                else if(view.nCurrent == 2 && shopInfo._idx >= 1000 && shopInfo._idx < 2000)
                {
                    shopMake.drawShop(nCount, shopInfo);

                    if (nCount == 6)
                    {
                        break;
                    }

                    nCount++;
                }

                else if (view.nCurrent == 3 && shopInfo._idx >= 3000 && shopInfo._idx < 4000)
                {
                    shopMake.drawShop(nCount, shopInfo);

                    if (nCount == 6)
                    {
                        break;
                    }

                    nCount++;
                }
            }
            
        }

    }
}
