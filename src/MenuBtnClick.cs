/*
 * Toggles the slide menu. The current panel tweens 240 units right while the slide menu tweens in,
 * and the next click tweens both back. A 0.2 second lock, matching the tween time, ignores clicks
 * while they move. Opening also requests the season time, and during the tutorial certain steps
 * advance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ESC 버튼 클릭 (슬라이드 메뉴)
/// </summary>
public class MenuBtnClick : MonoBehaviour {

    private int after_X = 240;
    /// <summary>
    /// before_X is never assigned, so the resting x for both the current panel and the slide menu
    /// is 0.
    /// </summary>
    private int before_X;

    private bool bWork;

    void OnClick() {

        if (bWork) {
            return;
        }

        Vector3 now_position = PanelMgr.Instance.p_current.transform.localPosition;

        // The panel's x decides the direction. At exactly 0 the menu opens and the panel goes to
        // 240; at any other x, such as 240, the panel returns to 0.
        if (now_position.x == 0) {

            // 오른쪽 240만큼 이동
            now_position.x = after_X;

            AppDelegate.Instance.defaultJsonHeader(Def.CMD_SEASON_TIME);
            AppDelegate.Instance.send(Def.CMD_SEASON_TIME, null, false);

        } else {

            // 원위치
            now_position.x = before_X;
        }

        TweenPosition.Begin(PanelMgr.Instance.p_current, 0.2f, now_position);

        Vector3 slide_menu_position = PanelMgr.Instance.p_slidemenu.transform.localPosition;

        // The slide menu's own x is checked separately: a negative x moves it to 0, and any other
        // x moves it to -240.
        if (slide_menu_position.x < 0) {
            slide_menu_position.x = before_X;

        } else {
            slide_menu_position.x = -after_X;
        }

        TweenPosition.Begin(PanelMgr.Instance.p_slidemenu, 0.2f, slide_menu_position);

        // empty_space is activated on every click, for both opening and closing.
        PanelMgr.Instance.empty_space.SetActive(true);

        // Setting bWork before starting the coroutine makes the check at the top reject clicks
        // until crtWork clears it.
        bWork = true;
        StartCoroutine(crtWork());



        // Tutorial steps 10, 25, 29 and 38 each advance to the next number when the menu button is
        // pressed.
        if (!Tutorial.Instance.bTutorialComplete)
        {
            if (Tutorial.Instance.nTutorialNumber == 38)
            {
                Tutorial.Instance.show(39, null);
            }

            else if (Tutorial.Instance.nTutorialNumber == 29)
            {
                Tutorial.Instance.show(30, null);
            }

            else if (Tutorial.Instance.nTutorialNumber == 25)
            {
                Tutorial.Instance.show(26, null);
            }

            else if (Tutorial.Instance.nTutorialNumber == 10)
            {
                Tutorial.Instance.show(11, null);
            }

        }
    }

    IEnumerator crtWork() {
        // Waits the same 0.2 seconds the tweens take before clicks are accepted again.
        yield return new WaitForSeconds(0.2f);
        bWork = false;
    }
}
