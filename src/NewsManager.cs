/*
 * Requests the news list each time this object is enabled. The reply adds one prefab child per
 * entry, resets the scroll panel to the position and clip range captured in Awake, and repositions
 * the table.
 */
using UnityEngine;

/// <summary>
/// 알림 리스트 출력
/// </summary>
public class NewsManager : MonoBehaviour {

    public GameObject prefab_NewsItem;

    public UIPanel panel_news_list;

    AppDelegate app;

    float TABLE_Y;
    float PANEL_Y;

    void Awake() {
        app = AppDelegate.Instance;

        // These two values are captured once, before any scrolling, and are the reset targets
        // after every redraw.
        TABLE_Y = panel_news_list.transform.localPosition.y;
        PANEL_Y = panel_news_list.clipRange.y;
    }

    void OnEnable() {

        app.defaultJsonHeader(Def.CMD_NEWS_LIST);
        app.send(Def.CMD_NEWS_LIST, new m_ReturnCB(showListView), true);
    }

    void OnDisable() {

    }

    void showListView() {
        //뉴스 리스트 출력
        for (int i = 0, max = app.arrNewsList.Count; i < max; i++) {

            NewsInfo newsInfo = app.arrNewsList[i];

            // Each row gets its NewsInfo before initDraw, so the row draws from its own entry.
            GameObject child = NGUITools.AddChild(gameObject, prefab_NewsItem);
            NewsViewInfo newsItem = child.GetComponent<NewsViewInfo>();
            newsItem._info = newsInfo;
            newsItem.initDraw();
        }

        // 패널 재조정
        Vector3 position = panel_news_list.transform.localPosition;

        // Restoring both the panel's y and the clip range's y together returns the scroll view to
        // its top.
        position.y = TABLE_Y;
        panel_news_list.transform.localPosition = position;

        Vector4 range = panel_news_list.clipRange;

        range.y = PANEL_Y;
        panel_news_list.clipRange = range;

        // Reposition runs last so the UITable lays out the rows just added.
        GetComponent<UITable>().Reposition();

    }
    

}
