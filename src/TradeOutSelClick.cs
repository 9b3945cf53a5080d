/*
 * Opens the player popup in sell mode for this row's player: it stores the player on TradePanelMgr
 * for the later sell request, hides the sell list, and draws the face and profile.
 */
using UnityEngine;

public class TradeOutSelClick : MonoBehaviour {
    public PlayerInfo _info;
    TradePanelMgr trade_mgr;

    void OnClick() {
        trade_mgr = TradePanelMgr.Instance;
        trade_mgr._info = _info;

        trade_mgr.Panel_trade_out.SetActive(false);
        trade_mgr.Panel_popup_player.SetActive(true);
        trade_mgr.Panel_sell.SetActive(true);
        trade_mgr.Panel_buy.SetActive(false);

        FaceMgr player = trade_mgr.Prefab_Player_Face.GetComponent<FaceMgr>();
        player.faceDraw(_info);

        ProfileViewInfo player_info = trade_mgr.Prefab_TradeOut_playerInfo.GetComponent<ProfileViewInfo>();
        player_info._info = _info;
        // The team name is set to the user's team before init and drawProfile render it.
        player_info._info._team = UserInfo.Instance.strTeam;
        player_info.init();
        player_info.drawProfile();
    }
}
