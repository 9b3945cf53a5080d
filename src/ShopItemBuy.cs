/*
 * Buys the item selected in ShopMgr: idx 2000-2999 goes straight to the server as a gold purchase,
 * while any other item goes through the platform in-app purchase first and, on success, is
 * reported to the server as a cash purchase (1000-1999) or a ground purchase.
 */
using UnityEngine;

public class ShopItemBuy : MonoBehaviour {
    AppDelegate app;
    /// <summary>
    /// Kept in a field so the purchase callback uses the item chosen at click time, even if the
    /// selection changes in the meantime.
    /// </summary>
    ShopInfo info;

    void OnClick() {
        app = AppDelegate.Instance;
        ShopMgr mgr = ShopMgr.Instance;
        info = mgr.selectInfo;

        if(info._idx >= 2000 && info._idx < 3000) {
            // TB_Item_Rate
            app.defaultJsonHeader(Def.CMD_SHOP_BUY_GOLD);
            app.addJson("itemidx", info._idx);
            app.addJson("phone", JWNetworkBrg.GetInstance().getPhoneNum());
            app.send(Def.CMD_SHOP_BUY_GOLD, null, true);
        }
        else {
            JWBillingBrg.GetInstance().inAppPurchase(info._billcode, delegate(int nResult) {
                inAppResult(nResult);
            });
        }
    }

    void inAppResult(int nResult) {
        // Only a result of 1 counts as success; any other value shows the failure toast and sends
        // nothing to the server.
        if(nResult != 1) {
            // 결제실패
            app.showPopupToast("Failed. Please Try Again.", 2.5f);
            return;
        }

        app.showPopupToast("Success. Thank you for your purchase.", 2.5f);

        if(info._idx >= 1000 && info._idx < 2000) {
            // TB_Item
            app.defaultJsonHeader(Def.CMD_SHOP_BUY_CASH);
            app.addJson("itemidx", info._idx);
            app.addJson("phone", JWNetworkBrg.GetInstance().getPhoneNum());
            app.send(Def.CMD_SHOP_BUY_CASH, null, true);
        }
        else {
            app.defaultJsonHeader(Def.CMD_SHOP_BUY_GROUND);
            app.addJson("itemidx", info._idx);
            app.addJson("phone", JWNetworkBrg.GetInstance().getPhoneNum());
            app.send(Def.CMD_SHOP_BUY_GROUND, null, true);
        }
    }
}
