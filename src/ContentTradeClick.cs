/*
 * Confirms the trade from the selected news entry by sending that entry's index with the trade
 * command, passing no return callback.
 */
using UnityEngine;

/// <summary>
/// 거래 확인
/// </summary>
public class ContentTradeClick : MonoBehaviour {

    /// <summary>
    /// 거래 확인
    /// </summary>
    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_NEWS_TRADE);
        app.addJson("newsidx", newsItem.info_select._idx);
        app.send(Def.CMD_NEWS_TRADE, null, true);
    }
}
