/*
 * Switches to the panel assigned to this button, then sets that panel up. The team panel reopens
 * on the formation view with its popups closed, and the shop requests its item list from the
 * server. Team, league, market and scout each show their own tutorial step while the tutorial is
 * incomplete.
 */
using UnityEngine;

/// <summary>
/// 메인 버튼 클릭
/// </summary>
public class MainBtnClick : MonoBehaviour {

    public GameObject panel;

    AppDelegate app;

    void OnClick() {

        // Entering the league is blocked with a toast whenever checkMatchNews returns true. This
        // check runs before any panel change happens.
        if (panel == PanelMgr.Instance.p_league) {
            if (UIUpdate.Instance.checkMatchNews()) {
                AppDelegate.Instance.showPopupToast("확인하지 않은 경기가 있습니다.", 2.5f);
                return;
            }
        }
        app = AppDelegate.Instance;
        PanelMgr.Instance.panelChange(panel);

        // Each branch compares against PanelMgr's panel references. A panel that matches none of
        // them gets only the panelChange call.
        if (panel == PanelMgr.Instance.p_team) {

            TeamMgr.Instance.panel_formation.SetActive(true);

            TeamMgr.Instance.panel_popup_player.SetActive(false);
            TeamMgr.Instance.panel_custom.SetActive(false);
            TeamMgr.Instance.panel_player.SetActive(false);


            // The tutorial steps are 13 for team, 27 for league, 31 for market and 40 for scout.
            if (!Tutorial.Instance.bTutorialComplete)
            {
                Tutorial.Instance.show(13, null);
            }

        }

        else if (panel == PanelMgr.Instance.p_league) {
            

            if (!Tutorial.Instance.bTutorialComplete)
            {
                Tutorial.Instance.show(27, null);
            }
        }

        else if (panel == PanelMgr.Instance.p_market) {
            if (!Tutorial.Instance.bTutorialComplete)
            {
                Tutorial.Instance.show(31, null);
            }
        }

        else if (panel == PanelMgr.Instance.p_shop) {

            // The shop list reply is what TopMenuClick later filters into gold, cash and etc
            // pages.
            app.defaultJsonHeader(Def.CMD_SHOP_LIST);
            app.send(Def.CMD_SHOP_LIST, null, true);
        }

        else if (panel == PanelMgr.Instance.p_scout) {

            if (!Tutorial.Instance.bTutorialComplete)
            {
                Tutorial.Instance.show(40, null);
            }
        }


    }
}
