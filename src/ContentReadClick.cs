using UnityEngine;

public class ContentReadClick : MonoBehaviour {

    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(11);
        app.addJson("newsidx", newsItem.info_select._idx);
        app.send(Protocol.NEWS_READ, null, true);
    }
}
