/*
 * Marks the selected news entry as read by sending its index with the read command and no return
 * callback.
 */
using UnityEngine;

public class ContentReadClick : MonoBehaviour {

    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_NEWS_READ);
        app.addJson("newsidx", newsItem.info_select._idx);
        app.send(Def.CMD_NEWS_READ, null, true);
    }
}
