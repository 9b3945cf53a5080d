// The scout panel of the scene: the status (ScoutInfoRequest), the four region
// buttons, sending scouts with its money popup, the special scout with its cash popup, the found
// player's popup (face and profile) with sign and release, and the signing's confirm box.
using UnityEngine;

public static partial class Scene
{
    /// <summary>p_scout: ScoutMgr and the status, regions, send, special scout, player popup and confirm box.</summary>
    static void Scout(PanelMgr panels)
    {
        GameObject panel = panels.p_scout;

        // The status: level, exp bar, the button's sprite, the fee child or the time child with the time left.
        Inspector.Set<ScoutInfoRequest>(r =>
        {
            r.label_time.transform.parent = r.child_time.transform;
            r.child_time.SetActive(false);
        });
        ScoutInfoRequest status = Put<ScoutInfoRequest>(panel);

        // The regions: four buttons (nType 1..4), each with its label and sprite, a marker beside each, and one explanation.
        UIImageButton[] btn = new UIImageButton[4];
        UISprite[] right = new UISprite[4];
        UILabel text = Put<UILabel>(panel, "label_text");
        Inspector.Set<ContinentClick>(c => { c.label_text = text; c.btn = btn; c.sprRight = right; });
        for (int i = 0; i < 4; i++)
        {
            ContinentClick c = Put<ContinentClick>(panel);
            c.nType = i + 1;
            btn[i] = c.gameObject.AddComponent<UIImageButton>();
            Put<UILabel>(c.gameObject, "Label");
            Put<UISprite>(c.gameObject, "Background");
            right[i] = Put<UISprite>(panel, "sprRight" + (i + 1));
        }

        // The two fee popups; each has its confirm button and a ClosePopup that closes both.
        GameObject popM = Obj(panel, "panel_popup_m", false), popC = Obj(panel, "panel_popup_c", false);
        Inspector.Set<ClosePopup>(c => { c.panel_popup_m = popM; c.panel_popup_c = popC; });
        Inspector.Set<ScoutSendClick>(c => c.panel_popup_m = popM);
        Inspector.Set<ScoutSendSpecialClick>(c => c.panel_popup_c = popC);
        Inspector.Set<ScoutClick>(c => { c.panel_popup_m = popM; Into(popM, c.lb_msg, c.lb_money, c.lb_my_money, c.lb_my_cash); });
        Inspector.Set<ScoutSpecialClick>(c => { c.panel_popup_c = popC; Into(popC, c.lb_msg, c.lb_money, c.lb_my_money, c.lb_my_cash); });
        Put<ScoutClick>(panel);
        Put<ScoutSpecialClick>(panel);
        Put<ScoutSendClick>(popM);
        Put<ClosePopup>(popM);
        Put<ScoutSendSpecialClick>(popC);
        Put<ClosePopup>(popC);

        // The found player's popup (its face and profile are scene objects drawn into) and the signing's confirm box.
        GameObject popPlayer = Obj(panel, "panel_popup_player", false), confirm = Obj(panel, "panel_confirm", false);
        GameObject face = Put<FaceMgr>(popPlayer, "Prefab_Player_Face").gameObject;
        GameObject profile = Put<ProfileViewInfo>(popPlayer, "Prefab_playerInfo").gameObject;
        Put<ScoutPlayerinfo>(popPlayer);
        Inspector.Set<ScoutContract>(c => Into(confirm, c.lb_msg, c.lb_money, c.lb_my_money, c.lb_my_cash));
        Put<ScoutContract>(popPlayer);
        Put<ScoutContractCancel>(popPlayer);
        Put<ScoutContractConfirm>(confirm);
        Put<ClosePopupClick>(confirm)._nType = 5;

        Inspector.Set<ScoutMgr>(m =>
        {
            m.scountinfo = status;
            m.panel_popup_player = popPlayer;
            m.panel_confirm = confirm;
            m.Prefab_Player_Face = face;
            m.Prefab_playerInfo = profile;
        });
        Put<ScoutMgr>(panel);

        // Moves the labels made for a button's null fields into the box that shows them.
        void Into(GameObject box, params Component[] parts)
        {
            foreach (Component c in parts) c.transform.parent = box.transform;
        }
    }
}
