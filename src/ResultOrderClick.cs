/*
 * Sorts the shared trade list by the column nType names, flipping between descending and ascending
 * order on each click, then adds a row for every player to the buy table and repositions it.
 */
using UnityEngine;

public class ResultOrderClick : MonoBehaviour {
    TradeMgr mgr;
    AppDelegate app;
    public int nType;
    /// <summary>
    /// Static, so every column header shares one direction flag: a click on any column flips the
    /// order used by the next click on another column.
    /// </summary>
    static bool bOrder = false;

    void OnClick() {
        mgr = TradeMgr.Instance;
        app = AppDelegate.Instance;

        // The first click turns the flag true, which gives descending order because each comparer
        // in this branch compares y against x.
        bOrder = !bOrder;
        if(bOrder) {
            // 정순
            if(nType == 1) {
                // nType 1 to 5 sort by total stat, age, contract, money and potential; any other
                // value leaves the list order unchanged.
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return y._stat.getAllStat().CompareTo(x._stat.getAllStat());
                });
            }
            else if(nType == 2) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return y._age.CompareTo(x._age);
                });
            }
            else if(nType == 3) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return y._contract.CompareTo(x._contract);
                });
            }
            else if(nType == 4) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return y._money.CompareTo(x._money);
                });
            }
            else if(nType == 5) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return y.getPotential().CompareTo(x.getPotential());
                });
            }
        }
        else {
            // 역순
            if(nType == 1) {
                // Here x is compared against y, so values rise: ages 30, 22, 27 come out as 22,
                // 27, 30.
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return x._stat.getAllStat().CompareTo(y._stat.getAllStat());
                });
            }
            else if(nType == 2) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return x._age.CompareTo(y._age);
                });
            }
            else if(nType == 3) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return x._contract.CompareTo(y._contract);
                });
            }
            else if(nType == 4) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return x._money.CompareTo(y._money);
                });
            }
            else if(nType == 5) {
                app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
                    return x.getPotential().CompareTo(y.getPotential());
                });
            }
        }

        // Rows are built from the freshly sorted list, so the display order matches the chosen
        // sort.
        int _count = app.arrTradeList.Count;
        for(int i = 0; i < _count; i++) {
            PlayerInfo _info = app.arrTradeList[i];

            GameObject obj = NGUITools.AddChild(TradePanelMgr.Instance.table_in, TradePanelMgr.Instance.prefab_TradeInItem);
            TradeViewInfo prefab = obj.GetComponent<TradeViewInfo>();
            prefab.draw(_info, true);
        }

        TradePanelMgr.Instance.table_in.GetComponent<UITable>().Reposition();
    }
}
