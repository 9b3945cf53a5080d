/*
 * Claims the gift of the selected news entry by sending its index to the server. Type 2 news uses
 * the money command, and every other type uses the cash command.
 */
using UnityEngine;

/// <summary>
/// 읽기 버튼
/// </summary>
public class ContentGiftClick : MonoBehaviour {

    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        if (newsItem.info_select._type == 2) {

            app.defaultJsonHeader(Def.CMD_NEWS_GIFT_MONEY);
            app.addJson("newsidx", newsItem.info_select._idx);
            app.send(Def.CMD_NEWS_GIFT_MONEY, null, true);
        }

        else {
            app.defaultJsonHeader(Def.CMD_NEWS_GIFT_CASH);
            app.addJson("newsidx", newsItem.info_select._idx);
            app.send(Def.CMD_NEWS_GIFT_CASH, null, true);
        }

    }


}
