using UnityEngine;

/// <summary>
/// 읽기 버튼
/// </summary>
public class ContentGiftClick : MonoBehaviour {

    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        if (newsItem.info_select._type == 2) {

            app.defaultJsonHeader(12);
            app.addJson("newsidx", newsItem.info_select._idx);
            app.send(Protocol.NEWS_GIFT_READ, null, true);
        }

        else {
            app.defaultJsonHeader(15);
            app.addJson("newsidx", newsItem.info_select._idx);
            app.send(Protocol.NEWS_REWARD_READ, null, true);
        }

    }


}
