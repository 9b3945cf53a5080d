// The scene's team panel: formation and substitutions, the squad list, the player
// popup with contract and release, the face editor, and the team profile that the team panel and
// the ranking open.
using UnityEngine;

public static partial class Scene
{
    /// <summary>The team profile (history, that team's squad, a player of it), over whichever panel opened it.</summary>
    static TeamHistoryViewInfo TeamProfile(GameObject root)
    {
        TeamInfoObject info = Put<TeamInfoObject>(root);
        info.panel_player.AddComponent<UIPanel>();
        info.panel_player.SetActive(false);
        info.panel_popup_player.SetActive(false);
        info.Prefab_Player_Face.AddComponent<FaceMgr>().transform.parent = info.panel_popup_player.transform;
        info.Prefab_playerInfo.AddComponent<ProfileViewInfo>().transform.parent = info.panel_popup_player.transform;
        Close(info.panel_popup_player);
        Inspector.Set<TeamBackClick>(b => b.panel_player = info.panel_player);
        Put<TeamBackClick>(info.panel_player);
        TeamHistoryViewInfo history = Put<TeamHistoryViewInfo>(info.gameObject);
        Inspector.Set<TeamPlayerClick>(c =>
        {
            c.panel_player = info.panel_player;
            c.table = Put<UITable>(info.panel_player, "table").gameObject;
            c.Prefab_PlayerInfoItem.AddComponent<TeamPlayerViewInfo>();
            c.Prefab_PlayerInfoItem.SetActive(false);
        });
        Put<TeamPlayerClick>(history.gameObject);
        Close(history.gameObject);
        return history;
    }

    static void Team(PanelMgr panels, TeamHistoryViewInfo profile)
    {
        GameObject panel = panels.p_team;
        TopMenu(panel, 1, 3, 2, "", "포메이션", "선수");
        Inspector.Set<TeamInfoClick>(c => c.child_teaminfo = profile.gameObject);
        Put<TeamInfoClick>(panel);
        TeamMgr team = Put<TeamMgr>(panel);
        team.panel_popup_player.SetActive(false);
        team.panel_custom.SetActive(false);
        Formation(team.panel_formation);
        Squad(team.panel_player);
        Popup(team);
        Custom(team);
    }

    /// <summary>FormationUI and FormationMgr on one object, the choosers, the bench and compare views, save, and the 11 slots.</summary>
    static void Formation(GameObject panel)
    {
        panel.AddComponent<FormationUI>().jsonData = Data("Formation.txt");
        Inspector.Set<FormationDetailViewInfo>(d =>
        {
            d.child_stat = new GameObject[21];
            for (int i = 0; i < 21; i++) d.child_stat[i] = Put<FormationDetailStatViewInfo>(d.gameObject, "stat" + (i + 1)).gameObject;
        });
        Inspector.Set<FormationGridViewInfo>(v =>
        {
            GameObject button = Put<UIButton>(v.gameObject, "btn_select").gameObject;
            if (v.name.StartsWith("Prefab_Change_Formation")) button.AddComponent<FormationFormationClick>();
            else button.AddComponent<FormationPlayerClick>();
        });
        Inspector.Set<FormationMgr>(m =>
        {
            m.selectFormationInfo = null;
            m.child_left.AddComponent<FormationDetailViewInfo>().nSelect = 1;
            m.child_right.AddComponent<FormationDetailViewInfo>().nSelect = 2;
            m.scrAbilityCompare.gameObject.AddComponent<HideVsClick>();
            Inspector.Set<ShowVsClick>(v => v.panel_compare = m.scrAbilityCompare.gameObject);
            m.tex_btn_vs.AddComponent<ShowVsClick>();
            m.tex_btn_change.AddComponent<FormationChange>();
            m.panel_grid_player.SetActive(false);
            m.scrShowPlayerList.Prefab_Change_Player.AddComponent<FormationGridViewInfo>();
            m.scrShowPlayerList.Prefab_Change_Player.SetActive(false);
        });
        FormationMgr fm = panel.AddComponent<FormationMgr>();
        Inspector.Set<FormationSelect>(f => f.Panel_formation = panel);
        UIPopupList shapes = Put<FormationSelect>(panel).GetComponent<UIPopupList>();
        string formations = Data("Formation.txt").text;
        for (int i = 0; i < GALLERIO.getJsonArrayCount("formation", formations); i++) shapes.items.Add(GALLERIO.getJsonArrayStr("value", i));
        Inspector.Set<ShowFormationList>(s =>
        {
            s.Panel_formation = panel;
            s.btn_player = fm.scrShowPlayerList.GetComponent<UIImageButton>();
            s.Prefab_Change_Formation.AddComponent<FormationGridViewInfo>();
            s.Prefab_Change_Formation.SetActive(false);
        });
        ShowFormationList list = Put<ShowFormationList>(panel);
        Object.DestroyImmediate(fm.scrShowPlayerList.btn_formation.gameObject);
        fm.scrShowPlayerList.btn_formation = list.GetComponent<UIImageButton>();
        Put<FormationSwapClick>(panel);
        GameObject save = Obj(panel, "popup_save", false);
        Inspector.Set<FormationSaveClick>(c => c.popup_save = save);
        Put<FormationSaveClick>(panel);
        Put<FormationSaveConfirm>(save);
        Inspector.Set<FormationSaveCancel>(c => c.close_object = save);
        Put<FormationSaveCancel>(save);
        for (int i = 1; i <= 11; i++)
        {
            FormationInfo slot = Put<FormationInfo>(panel, "slot" + i);
            slot._idx = i;
            slot.gameObject.AddComponent<FormationClick>();
        }
    }

    /// <summary>The squad list with its row prefab, the top scorer and assister, and the record page switch.</summary>
    static void Squad(GameObject panel)
    {
        Inspector.Set<PlayerInfoMgr>(m =>
        {
            m.Prefab_PlayerInfoItem.AddComponent<TeamPlayerViewInfo>();
            m.Prefab_PlayerInfoItem.SetActive(false);
        });
        PlayerInfoMgr squad = Put<PlayerInfoMgr>(panel);
        Inspector.Set<RecordChangeClick>(r =>
        {
            r.record = squad.table;
            squad.viewGoal.transform.parent = r.goal.transform;
            squad.viewAsts.transform.parent = r.goal.transform;
        });
        Put<RecordChangeClick>(panel);
    }

    /// <summary>The player popup: profile, face, custom, contract and release with their confirm boxes, close.</summary>
    static void Popup(TeamMgr team)
    {
        GameObject popup = team.panel_popup_player;
        team.Prefab_playerInfo.AddComponent<ProfileViewInfo>().transform.parent = popup.transform;
        team.Prefab_Player_Face.AddComponent<FaceMgr>().transform.parent = popup.transform;
        Put<CustomClick>(popup);
        GameObject contract = Obj(popup, "contract_confirm", false), release = Obj(popup, "expire_confirm", false);
        UILabel msg = Put<UILabel>(contract, "lb_msg"), price = Put<UILabel>(contract, "lb_money");
        UILabel money = Put<UILabel>(contract, "lb_my_money"), cash = Put<UILabel>(contract, "lb_my_cash");
        Inspector.Set<ContractClick>(c => { c.panel_comfirm = contract; c.lb_msg = msg; c.lb_money = price; c.lb_my_money = money; c.lb_my_cash = cash; });
        Put<ContractClick>(popup).nType = 1;
        Put<ContractClick>(contract, "ContractClose");
        Inspector.Set<ContractConfirmClick>(c => c.panel_comfirm = contract);
        Put<ContractConfirmClick>(contract);
        UILabel money2 = Put<UILabel>(release, "lb_my_money"), cash2 = Put<UILabel>(release, "lb_my_cash");
        Inspector.Set<ExpireClick>(c => { c.panel_comfirm = release; c.lb_my_money = money2; c.lb_my_cash = cash2; });
        Put<ExpireClick>(popup).nType = 1;
        Put<ExpireClick>(release, "ExpireClose");
        Inspector.Set<ExpireConfirmClick>(c => c.panel_comfirm = release);
        Put<ExpireConfirmClick>(release);
        Put<ClosePopupClick>(popup)._nType = 6;
    }

    /// <summary>The face editor: both faces and names, the part grid with its prefab, the part buttons, random, reset, buy.</summary>
    static void Custom(TeamMgr team)
    {
        GameObject panel = team.panel_custom;
        Inspector.Set<CustomFaceClick>(c => c.prefab_custom_face = c.transform.parent.gameObject);
        Inspector.Set<CustomFaceViewInfo>(v => Put<CustomFaceClick>(v.gameObject));
        Inspector.Set<CustomMgr>(m =>
        {
            m.jsonData = Data("Face.txt");
            m.prefab_left_face.AddComponent<FaceMgr>();
            m.prefab_right_face.AddComponent<FaceMgr>();
            m.prefab_custom_face.AddComponent<FaceMgr>();
            m.prefab_custom_face.AddComponent<CustomFaceViewInfo>();
            m.prefab_custom_face.SetActive(false);
        });
        Put<CustomMgr>(panel);
        Inspector.Set<ArrowPartClick>(a => a.menu2.SetActive(false));
        ArrowPartClick pages = Put<ArrowPartClick>(panel);
        UIButton[] parts = new UIButton[7];
        for (int t = 1; t <= 7; t++)
        {
            PartClick part = Put<PartClick>(t <= 4 ? pages.menu1 : pages.menu2);
            part.nType = t;
            parts[t - 1] = part.GetComponent<UIButton>();
        }
        foreach (UIButton b in parts) b.GetComponent<PartClick>().btn = parts;
        Put<RandomClick>(panel);
        Put<ResetClick>(panel);
        GameObject confirm = Obj(panel, "panel_confirm", false);
        Inspector.Set<CustomBuyClick>(c => c.panel_confirm = confirm);
        Put<CustomBuyClick>(panel);
        Inspector.Set<ConfirmClick>(c => c.panel_confirm = confirm);
        Put<ConfirmClick>(confirm);
        Inspector.Set<ConfirmCloseClick>(c => c.panel_confirm = confirm);
        Put<ConfirmCloseClick>(confirm);
        Put<CustomClose>(panel);
    }
}
