// The ranking panel and the PvP panel: RankInfoMgr and VsInfoMgr, each with
// its table and row prefab whose button opens the team profile (Scene.TeamProfile); the user's PvP
// record (VsViewInfo) and the search button, whose match opens on the match screen (Scene.Match).
using UnityEngine;

public static partial class Scene
{
    static void Rank(PanelMgr panels, TeamHistoryViewInfo profile)
    {
        Inspector.Set<RankTeamInfoClick>(c => c.child_teaminfo = profile.gameObject);
        Inspector.Set<RankViewInfo>(v => v.btn_select.AddComponent<RankTeamInfoClick>());
        Inspector.Set<VsRankViewInfo>(v => v.btn_select.AddComponent<RankTeamInfoClick>());
        Inspector.Set<RankInfoMgr>(m =>
        {
            m.child_teamInfo = profile.gameObject;
            m.table.AddComponent<UITable>();
            m.prefab_RankInfoItem.AddComponent<RankViewInfo>();
            m.prefab_RankInfoItem.SetActive(false);
        });
        Put<RankInfoMgr>(panels.p_rank);
        Inspector.Set<VsInfoMgr>(m =>
        {
            m.child_teamInfo = profile.gameObject;
            m.table.AddComponent<UITable>();
            m.prefab_RankInfoItem.AddComponent<VsRankViewInfo>();
            m.prefab_RankInfoItem.SetActive(false);
        });
        Put<VsViewInfo>(panels.p_vs);
        Put<VsInfoMgr>(panels.p_vs);
        Put<VsSearchClick>(panels.p_vs);
    }
}
