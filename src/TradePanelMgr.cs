/*
 * Shared holder of the trade screen's panels and of the player currently picked for sale; other
 * handlers reach it through Instance. Awake registers this object as the instance and sets the
 * opening state, with the buy list shown and the sell list, filter and player popup hidden.
 */
using UnityEngine;

public class TradePanelMgr : MonoBehaviour {
    static TradePanelMgr _instance;
    /// <summary>
    /// Set by TradeOutSelClick and read by TradeSellConfirmClick for the idx to sell.
    /// </summary>
    public PlayerInfo _info;

    // UI Panel
    public GameObject Panel_popup_player;   // player popup
    public GameObject Prefab_TradeOut_playerInfo;
    public GameObject Prefab_Player_Face;
    public GameObject prefab_TradeInItem;
    public GameObject Panel_trade_in;
    public GameObject Panel_trade_in2;
    public GameObject Panel_trade_out;
    public GameObject table_out;    // trade out item이 들어갈 table
    public GameObject table_in;     // trade in item이 들어갈 table
    public GameObject Panel_filter;
    public GameObject Panel_confirm_sell;   // 판매확인창
    public GameObject Panel_confirm_buy;    // 구매확인창
    public GameObject Panel_sell;
    public GameObject Panel_buy;

    void Awake() {
        _instance = this;
        panelOff();
    }

    /// <summary>
    /// Searches the scene or creates a new GameObject only when Awake has not set the instance yet.
    /// </summary>
    public static TradePanelMgr Instance {
        get {
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(TradePanelMgr)) as TradePanelMgr;
                if(_instance == null) _instance = new GameObject("TradePanelMgr", typeof(TradePanelMgr)).GetComponent<TradePanelMgr>();
            }
            return _instance;
        }
    }

    void panelOff() {
        Panel_trade_in.SetActive(true);
        Panel_trade_out.SetActive(false);

        Panel_filter.SetActive(false);
        Panel_popup_player.SetActive(false);
    }
}
