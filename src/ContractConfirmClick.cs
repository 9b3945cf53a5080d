/*
 * Sends a one-year renewal for the player shown in TeamMgr, priced with the same
 * getRenewContractMoney value the confirmation popup displayed. On reply, changeContract hides the
 * popup and rewrites the contract label inside the player info prefab.
 */
using UnityEngine;
using System;

public class ContractConfirmClick : MonoBehaviour {

    public GameObject panel_comfirm;

    void OnClick() {

        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_PLAYER_CONTRACT);
        app.addJson("playeridx", TeamMgr.Instance._info._idx);
        app.addJson("contract", 1);
        app.addJson("price", TeamMgr.Instance._info._stat.getRenewContractMoney());
        app.send(Def.CMD_PLAYER_CONTRACT, new m_ReturnCB(changeContract), true);
    }

    void changeContract() {

        panel_comfirm.SetActive(false);

        // Looks through every UIPanel under the prefab for one named Panel_top, then through its
        // labels for 11_Label_contract2. The return stops at the first match, so any later
        // duplicates stay unchanged.
        UIPanel[] panels = TeamMgr.Instance.Prefab_playerInfo.GetComponentsInChildren<UIPanel>();

        for (int i = 0; i < panels.Length; i++) {
            if (panels[i].name.Equals("Panel_top")) {
                UILabel[] labels = panels[i].GetComponentsInChildren<UILabel>();

                for (int j = 0; j < labels.Length; j++) {
                    if (labels[j].name.Equals("11_Label_contract2")) {
                        // Formats the current _contract value, so a value of 3 becomes "(3년)".
                        labels[j].text = string.Format("({0}년)", TeamMgr.Instance._info._contract);
                        return;
                    }
                }
            }
        }
    }
}
