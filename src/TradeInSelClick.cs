/*
 * On click, stores this row's player as the trade manager's selection and requests its details.
 * The callback then swaps the filter and trade-in panels for the player popup in buy mode and
 * draws the face and profile.
 */
using UnityEngine;

public class TradeInSelClick : MonoBehaviour {
	public PlayerInfo _info;

	TradePanelMgr trade_mgr;

	void OnClick () {
		trade_mgr = TradePanelMgr.Instance;
		trade_mgr._info = _info;
		
		AppDelegate app = AppDelegate.Instance;
		app.defaultJsonHeader(Def.CMD_TRADE_DETAIL_INFO);	// Trade In
		app.addJson("playeridx", trade_mgr._info._idx);	//선수 인덱스
		app.send(Def.CMD_TRADE_DETAIL_INFO, showPlayerInfo, true);
	}
	
	void showPlayerInfo() {
		// Reads back from the manager, so it shows whatever player trade_mgr holds when the
		// response arrives.
		_info = trade_mgr._info;
		
		trade_mgr.Panel_filter.SetActive(false);
		trade_mgr.Panel_trade_in.SetActive(false);
		
		trade_mgr.Panel_popup_player.SetActive(true);
		trade_mgr.Panel_sell.SetActive(false);
		trade_mgr.Panel_buy.SetActive(true);
		
		FaceMgr faceScr = trade_mgr.Prefab_Player_Face.GetComponent<FaceMgr>();
		faceScr.faceDraw(_info);
		
		ProfileViewInfo playerInfo = trade_mgr.Prefab_TradeOut_playerInfo.GetComponent<ProfileViewInfo>();
		playerInfo._info = _info;
		playerInfo.init();
		playerInfo.drawProfile();
	}
}
