/*
 * Draws a three-label title strip from localized strLeft, strCenter and strRight, and tracks the
 * position in nCurrent. nTotal of 1 or 2 hides side labels. drawMenu shifts the captions and
 * updates nCurrent on each arrow click. Visible side labels get arrow marks.
 */
using UnityEngine;

/// <summary>
/// 이전&&다음 버튼을 눌렀을 시 화면
/// </summary>
public class TopMenuView : MonoBehaviour {

    public GameObject UI_title;
    public UILabel lb_left;
    public UILabel lb_center;
    public UILabel lb_right;

    public string strLeft;
    public string strCenter;
    public string strRight;

    public int nCurrent;        // 현재 위치
    public int nTotal;          // 전체 위치

    AppDelegate app;


    void Awake() {
        app = AppDelegate.Instance;
    }

    void OnEnable() {

        lb_left.cachedGameObject.SetActive(true);
        lb_center.cachedGameObject.SetActive(true);
        lb_right.cachedGameObject.SetActive(true);

        // All three labels are reactivated and refilled on every enable, so the strip resets to
        // its three captions while nCurrent keeps its value.
        lb_left.text = app.localStr(strLeft);
        lb_center.text = app.localStr(strCenter);
        lb_right.text = app.localStr(strRight);

        // With two or fewer items the left label starts hidden, and with a single item the right
        // label is hidden too.
        if (nTotal <= 2) {
            lb_left.cachedGameObject.SetActive(false);
        }
        if (nTotal <= 1) {
            lb_right.cachedGameObject.SetActive(false);
        }

        // Arrows are added only to side labels still active, after their text is set.
        if (lb_left.cachedGameObject.activeSelf)
        {
            lb_left.text = "◀ " + app.localStr(lb_left.text);
        }
        if (lb_right.cachedGameObject.activeSelf)
        {
            lb_right.text = app.localStr(lb_right.text) + " ▶";
        }
    }

    /// <summary>
    /// type is the clicked side's nLocation from TopMenuClick. It only matters when there are more
    /// than two items and the position is 2.
    /// </summary>
    public void drawMenu(int type) {

        // With a single item, nothing is redrawn and nCurrent keeps its value.
        if (nTotal == 1) {
            return;
        }

        // 모두 표시
        lb_left.cachedGameObject.SetActive(true);
        lb_center.cachedGameObject.SetActive(true);
        lb_right.cachedGameObject.SetActive(true);

        // 2개일 때
        if (nTotal == 2) {

            // 처음 위치 -> 오른쪽
            if (nCurrent == 1) {
                // With two items the position alternates. From 1, the left label hides and
                // nCurrent becomes 3. From any other value, the right label hides, center shows
                // strRight, and nCurrent becomes 1.
                lb_left.cachedGameObject.SetActive(false);
                lb_center.text = app.localStr(strCenter);
                lb_right.text = app.localStr(strRight);

                nCurrent = 3;
            }
            // 오른쪽 -> 처음 위치
            else {
                lb_left.text = app.localStr(strCenter);
                lb_center.text = app.localStr(strRight);
                lb_right.cachedGameObject.SetActive(false);

                nCurrent = 1;
            }

        }

        // 3개일 때
        else if (nCurrent == 1 || nCurrent == 3) {

            // 초기 상태로 셋팅
            lb_left.text = app.localStr(strLeft);
            // With other totals, a click from position 1 or 3 always returns to the middle: all
            // three captions are restored and nCurrent becomes 2.
            lb_center.text = app.localStr(strCenter);
            lb_right.text = app.localStr(strRight);

            nCurrent = 2;
        }

        // 중앙에서 좌우 클릭
        else {

            // From the middle, type 1 moves the captions right: center shows strLeft and the left
            // label hides. Any other type moves them left and hides the right label. nCurrent then
            // takes type, so a type 3 click sets it to 3.
            if (type == 1) {
                lb_left.cachedGameObject.SetActive(false);
                lb_center.text = app.localStr(strLeft);
                lb_right.text = app.localStr(strCenter);
            }
            else {
                lb_left.text = app.localStr(strCenter);
                lb_center.text = app.localStr(strRight);
                lb_right.cachedGameObject.SetActive(false);
            }

            nCurrent = type;
        }

        // Visible side labels get arrows; labels hidden above keep their text without arrows.
        if (lb_left.cachedGameObject.activeSelf)
        {
            lb_left.text = "◀ " + app.localStr(lb_left.text);
        }
        if (lb_right.cachedGameObject.activeSelf)
        {
            lb_right.text = app.localStr(lb_right.text) + " ▶";
        }
    }
}
