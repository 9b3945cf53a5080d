/*
 * Exercises the shop panel's cash, gold and stadium tabs, reached from the main menu, checking the
 * printed labels and ShopMgr's view objects. Shop is the path prefix of the shop's objects in the
 * printed output. From the cash tab, TopMenuLeft goes to gold and TopMenuRight twice reaches the
 * stadium. Store purchases follow the static AndroidJavaClass.purchaseResult: unless it is set to
 * "1" the purchase fails, and the case that sets it puts "0" back in a finally block.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    const string Shop = "UI Root/PanelMgr/p_shop/ShopMgr/";

    static Session OpenShop(string id, out string opened)
    {
        Session s = Session.NewUser(id);
        opened = s.Do("tap MenuBtnClick", "tap btn_shop");
        return s;
    }

    /// <summary>
    /// Reports whether the stadium tab's buy button is showing, that is, whether the selected
    /// stadium level can be bought.
    /// </summary>
    static bool StadiumBuyShown() { return ShopMgr.Instance.UI_etc.GetComponentInChildren<ShopBottomViewInfo>().btn_buy.gameObject.activeInHierarchy; }

    [Fact]
    public void OpeningTheShopShowsCashItemsAndTheTabsGoldAndStadiumLevels()
    {
        Session s = OpenShop("shopen", out string opened);
        Assert.Contains(Shop + "UI_cash/item1/lb_count = 10 C", opened);
        Assert.Contains(Shop + "UI_cash/item6/lb_title = 500 Cash", opened);
        Assert.Contains("TopMenuView/lb_center = Cash", opened);
        // The client's list must hold every item of the server's shop.
        Assert.Equal(Session.Server.World.Shop.Count, AppDelegate.Instance.arrShopList.Count);
        string gold = s.Do("tap TopMenuLeft");
        Assert.Contains(Shop + "UI_gold/item2/lb_count = 3,000 M", gold);
        Assert.Contains("TopMenuView/lb_center = Gold", gold);
        Assert.False(ShopMgr.Instance.UI_cash.activeSelf);
        string stadium = s.Do("tap TopMenuRight", "tap TopMenuRight");
        Assert.Contains(Shop + "UI_etc/item3/lb_title = Stadium Lv.3", stadium);
        ShopViewInfo tile = ShopMgr.Instance.UI_etc.GetComponent<ShopMake>().item3.GetComponent<ShopViewInfo>();
        Assert.True(tile.sprStar.gameObject.activeInHierarchy);
        // Level 3 shows three stars of width 18, so the star sprite is 3 * 18 = 54 wide.
        Assert.Equal(3 * 18, tile.sprStar.width);
        Assert.Empty(Debug.exceptions);
    }

    [Fact]
    public void SelectingShowsPriceAndAStadiumLevelIsBuyableOnlyWhenNext()
    {
        Session s = OpenShop("shsel", out _);
        string cash = s.Do("tap ShopItemSelect#1");
        Assert.Contains(Shop + "UI_cash/UI_item/lb_content = Buy 10 cash.", cash);
        Assert.Contains(Shop + "UI_cash/UI_item/lb_price = (about) 1 won", cash);
        Assert.True(ShopMgr.Instance.UI_cash.GetComponent<ShopMake>().item1.GetComponent<ShopViewInfo>().sprSelect.gameObject.activeSelf);
        Assert.Contains(Shop + "UI_gold/UI_item/lb_price = 50C", s.Do("tap TopMenuLeft", "tap ShopItemSelect#3"));
        s.Do("tap TopMenuRight", "tap TopMenuRight");
        // A new user is at stadium level 0. The buy button stays hidden with nothing selected and
        // for level 2, and shows only for level 1, the next level.
        Assert.False(StadiumBuyShown());
        Assert.Contains(Shop + "UI_etc/UI_item/lb_title = Stadium Lv.2", s.Do("tap ShopItemSelect#2"));
        Assert.False(StadiumBuyShown());
        Assert.Contains(Shop + "UI_etc/UI_item/btn_buy/lb_buy = BUY", s.Do("tap ShopItemSelect#1"));
        // Stadium level 1 is shop item idx 3001.
        Assert.Equal(3001, ShopMgr.Instance.selectInfo._idx);
    }

    [Fact]
    public void GoldIsBoughtWithCashAndShortCashGetsTheServersMessage()
    {
        Session s = OpenShop("shgold", out _);
        // Gold item 2 trades 30 cash for 3,000 money: 100 - 30 = 70 cash and 10,000 + 3,000 =
        // 13,000 money.
        string bought = s.Do("tap TopMenuLeft", "tap ShopItemSelect#2", "tap btn_buy");
        Assert.Contains("lb_cash = 70", bought);
        Assert.Contains("lb_money = 13,000", bought);
        Assert.Equal(70, Session.Account("shgold").Cash);
        Assert.Equal(13000, Session.Account("shgold").Money);
        // Item 5 costs more than the remaining 70 cash, and the refusal leaves both the server and
        // the client unchanged.
        Assert.Contains("lb_toast = Not enough cash.", s.Do("tap ShopItemSelect#5", "tap btn_buy"));
        Assert.Equal(70, Session.Account("shgold").Cash);
        Assert.Equal(70, UserInfo.Instance.nCash);
        Assert.Equal(13000, UserInfo.Instance.nMoney);
    }

    [Fact]
    public void TheStoreAnswersUnpaidSoNothingIsChargedOrGiven()
    {
        Session s = OpenShop("shfail", out _);
        // Cash item 4 and stadium level 1 both go through the store, which reports them unpaid
        // here, so neither cash nor GroundLevel changes.
        Assert.Contains("lb_toast = Failed. Please Try Again.", s.Do("tap ShopItemSelect#4", "tap btn_buy"));
        s.Do("wait 3", "tap TopMenuRight", "tap ShopItemSelect#1");
        Assert.Contains("lb_toast = Failed. Please Try Again.", s.Do("tap btn_buy"));
        Assert.Equal(100, Session.Account("shfail").Cash);
        Assert.Equal(0, Session.Account("shfail").GroundLevel);
        Assert.Equal(100, UserInfo.Instance.nCash);
        Assert.Equal(0, UserInfo.Instance.nGround_Level);
        Assert.Empty(Debug.exceptions);
    }

    [Fact]
    public void APaidPurchaseAddsCashOrRaisesTheStadium()
    {
        Session s = OpenShop("shpaid", out _);
        // Makes the store report paid; cash item 4 then adds 100 cash, taking it from 100 to 200.
        AndroidJavaClass.purchaseResult = "1";
        try
        {
            string paid = s.Do("tap ShopItemSelect#4", "tap btn_buy");
            Assert.Contains("lb_toast = Success. Thank you for your purchase.", paid);
            Assert.Contains("lb_cash = 200", paid);
            Assert.Equal(200, Session.Account("shpaid").Cash);
            s.Do("wait 3", "tap TopMenuRight", "tap ShopItemSelect#1");
            Assert.Contains("lb_toast = Success. Thank you for your purchase.", s.Do("tap btn_buy"));
            Assert.Equal(1, Session.Account("shpaid").GroundLevel);
            Assert.Equal(1, UserInfo.Instance.nGround_Level);
        }
        finally { AndroidJavaClass.purchaseResult = "0"; }
        // Level 2 is now the next one, so its buy button shows.
        s.Do("tap ShopItemSelect#2");
        Assert.True(StadiumBuyShown());
        Assert.Empty(Debug.exceptions);
    }
}
