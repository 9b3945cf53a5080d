/*
 * Opens a news entry. It restyles the previously selected row and this row, then records this
 * entry and the one above it in NewsItem. It then fills and shows the single content view matching
 * the entry's type. The read button is shown only while the entry is unread.
 */
using UnityEngine;

public class NewsRead : MonoBehaviour {

    public NewsInfo _info;

    private NewsItem news_item;

    public void OnClick() {
        
        news_item = NewsItem.Instance;

        // 선택한 뉴스 상세보기
        NewsViewInfo newsViewInfo = null;

        // 이전 아이템 선택 해제
        if (news_item.info_select != null) {

            // The old selection's row is drawn as READ_TRUE whatever its state was, and only then
            // is the new row marked READ_SELECT.
            GameObject item = news_item.info_select._item;
            newsViewInfo = item.GetComponentInChildren<NewsViewInfo>();
            newsViewInfo.draw(NewsViewInfo.READ_TRUE);
        }

        newsViewInfo = _info._item.GetComponentInChildren<NewsViewInfo>();
        newsViewInfo.draw(NewsViewInfo.READ_SELECT);


        NewsInfo info = null;

        // Entries are matched by _idx, not by reference, so info_select becomes the list's own
        // entry rather than this row's _info.
        for (int i = 0, max = AppDelegate.Instance.arrNewsList.Count; i < max; i++) {
            
            info = AppDelegate.Instance.arrNewsList[i];

            if (info._idx == _info._idx) {

                news_item.info_select = info;

                // 다음 버튼은 윗쪽 뉴스
                if (i == 0) {
                    // The first entry has nothing above it, so next points back to itself. At i =
                    // 3, for example, next is the entry at index 2.
                    info = AppDelegate.Instance.arrNewsList[i];
                }

                else {
                    info = AppDelegate.Instance.arrNewsList[i - 1];
                }
                // If no list entry has this _idx, both selections keep their earlier values.
                news_item.info_selectNext = info;

                break;
            }
        }

        // 페이지 그리기
        news_item.item_content_read.SetActive(false);
        // All four views are hidden first, so only the one chosen below stays visible.
        news_item.item_content_gift.SetActive(false);
        news_item.item_content_trade.SetActive(false);
        news_item.item_content_match.SetActive(false);

        NewsContentViewInfo content_viewinfo = null;

        // 공지
        if (_info._type == 1) {
            content_viewinfo = news_item.item_content_read.
                                GetComponent<NewsContentViewInfo>();

            content_viewinfo.lb_title.text = _info._title;
            content_viewinfo.lb_content.text = _info._content;

            news_item.item_content_read.SetActive(true);
        }

        // 은퇴 선수, 깜짝 선물
        else if (_info._type == 2 || _info._type == 5) {

            // Types 2 and 5 share the gift view. ContentGiftClick then sends the money command for
            // type 2 and the cash command for type 5.
            content_viewinfo = news_item.item_content_gift.
                                GetComponent<NewsContentViewInfo>();

            content_viewinfo.lb_title.text = _info._title;
            content_viewinfo.lb_content.text = _info._content;

            news_item.item_content_gift.SetActive(true);
        }

        // 거래 완료, 훈련 타입
        else if (_info._type == 3) {

            // Type 3 uses the trade view, whose button ContentTradeClick sends with the selected
            // index.
            content_viewinfo = news_item.item_content_trade.
                                GetComponent<NewsContentViewInfo>();

            content_viewinfo.lb_title.text = _info._title;
            content_viewinfo.lb_content.text = _info._content;

            news_item.item_content_trade.SetActive(true);

        }
        // 경기 타입
        else if (_info._type == 4) {

            // Type 4 uses the match view, where ContentMatchClick sends _count as the game index.
            content_viewinfo = news_item.item_content_match.
                                GetComponent<NewsContentViewInfo>();

            content_viewinfo.lb_title.text = _info._title;
            content_viewinfo.lb_content.text = _info._content;

            news_item.item_content_match.SetActive(true);
        }

        // The read button follows _bRead on this row's own _info, not on the list entry stored in
        // info_select.
        if (!_info._bRead) {
            content_viewinfo.btn_read.gameObject.SetActive(true);
        }
        else {
            content_viewinfo.btn_read.gameObject.SetActive(false);
        }


    }
}
