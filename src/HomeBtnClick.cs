/*
 * Returns to the main panel and hides all four news content views, so none of them stays shown
 * after leaving the news screen.
 */
using UnityEngine;

/// <summary>
/// 홈화면으로 이동
/// </summary>
public class HomeBtnClick : MonoBehaviour {

    void OnClick() {
        PanelMgr.Instance.panelChange(PanelMgr.Instance.p_main);

        NewsItem.Instance.item_content_read.SetActive(false);
        NewsItem.Instance.item_content_gift.SetActive(false);
        NewsItem.Instance.item_content_match.SetActive(false);
        NewsItem.Instance.item_content_trade.SetActive(false);

    }
}
