/*
 * Requests match details for the selected news entry, sending the news index and the entry's
 * _count value as the game index. showMatch opens the match result panel through MatchMgr.
 */
using UnityEngine;

/// <summary>
/// 경기  상세 확인 버튼
/// </summary>
public class ContentMatchClick : MonoBehaviour {

    void OnClick() {

        NewsItem newsItem = NewsItem.Instance;
        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_NEWS_MATCH);
        app.addJson("newsidx", newsItem.info_select._idx);
        app.addJson("gameidx", newsItem.info_select._count); // 경기 idx
        app.send(Def.CMD_NEWS_MATCH, null, true);
    }

    void showMatch() {
        MatchMgr matchMgr = MatchMgr.Instance;
        matchMgr.panel_match_result.SetActive(true);
    }
}
