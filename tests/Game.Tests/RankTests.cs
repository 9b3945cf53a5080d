/*
 * Exercises the ranking and player-versus-player panels. Each case drives a fresh user from the
 * main menu through the Player's commands, then compares the printed UI and the client's lists
 * with the in-process server's World. Server state is read or changed only under a lock on
 * Session.Server.World, because the server runs in the same process. The match case takes its
 * expected tallies from the goals the client received, so it holds for whatever score the server
 * produced. The no-opponent case swaps the World's users and teams out and puts them back in a
 * finally block.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class RankTests
{
    /// <summary>
    /// Creates a new user, who ends on the main screen, then opens the slide menu and taps the
    /// named menu button, so the returned session is on that panel.
    /// </summary>
    static Session On(string id, string button)
    {
        Session s = Session.NewUser(id);
        s.Do("tap MenuBtnClick", "tap " + button);
        return s;
    }

    /// <summary>
    /// Builds the rank label's ordinal for comparison. Only 1, 2 and 3 get their own suffix; any
    /// other n, such as 4, becomes n followed by "th".
    /// </summary>
    static string Ordinal(int n)
    {
        return n == 1 ? "1st" : n == 2 ? "2nd" : n == 3 ? "3rd" : n + "th";
    }

    [Fact]
    public void TheRankingListsEveryTeamWithTheUsersMarkedAndARowOpensThatTeam()
    {
        Session s = Session.NewUser("vsrank");
        string shown = s.Do("tap MenuBtnClick", "tap btn_rank");
        // other is the first team in the user's group that is not the user's own; its Idx is used
        // later to find its row.
        Team mine = Session.Account("vsrank").Team, other = mine.Group.Teams.First(t => t != mine);
        // Teams with an empty Name are left out of the count, so the ranking must list exactly the
        // named teams.
        lock (Session.Server.World) Assert.Equal(Session.Server.World.Teams.Values.Count(t => t.Name != ""), AppDelegate.Instance.arrRankList.Count);
        Assert.Contains("prefab_RankInfoItem(Clone)/lb_team = Tvsrank", shown);
        // A new team has played nothing, so its win column is expected to show a dash rather than
        // 0.
        Assert.Contains("prefab_RankInfoItem(Clone)/lb_win = -", shown);
        RankViewInfo row = AppDelegate.Instance.arrRankList.First(r => r._teamidx == mine.Idx)._item.GetComponent<RankViewInfo>();
        // The user's own row is marked by this background colour and by the first league grade
        // sprite.
        Assert.Equal(new Color(0.72156864f, 0.8392157f, 1f), row.spr_bg.color);
        Assert.Equal("league_grade1", row.spr_league.spriteName);
        // RankTeamInfoClick# rows are one-based, hence the +1 on the zero-based FindIndex.
        int at = AppDelegate.Instance.arrRankList.FindIndex(r => r._teamidx == other.Idx) + 1;
        shown = s.Do("tap RankTeamInfoClick#" + at);
        Assert.Contains("TeamInfoObject/TeamHistoryViewInfo/lb_name = " + other.Name, shown);
        // From the other team's profile, the squad tab must list that team's roster in the same
        // order, compared by player Idx.
        shown = s.Do("tap TeamPlayerClick");
        Assert.Contains("panel_player/table/Prefab_PlayerInfoItem(Clone)/lb_name = " + other.Roster[0].Name, shown);
        Assert.Equal(other.Roster.Select(p => p.Idx), AppDelegate.Instance.arrTeamPlayerList.Select(p => p._idx));
    }

    [Fact]
    public void ThePvpPanelListsTheRecordsAndTheUsersTally()
    {
        Session s = Session.NewUser("vstally");
        // The 2-1-0 tally is set on the server record before the panel opens, so the panel must
        // read it from the server: 2 wins + 1 draw show as 3 games.
        lock (Session.Server.World) { Team t = Session.Account("vstally").Team; t.VsWin = 2; t.VsDraw = 1; }
        string shown = s.Do("tap MenuBtnClick", "tap btn_vs");
        Assert.Contains("p_vs/VsViewInfo/lb_vsCount = 3 games", shown);
        Assert.Contains("p_vs/VsViewInfo/lb_vsRecord = 2W 1D 0L", shown);
        VsRankViewInfo row = AppDelegate.Instance.arrRankList.First(r => r._team == "Tvstally")._item.GetComponent<VsRankViewInfo>();
        Assert.Equal(new[] { "2W", "1D", "0L" }, new[] { row.lb_win.text, row.lb_draw.text, row.lb_lose.text });
        // The row's rank must equal the World's own VsRank for that team.
        lock (Session.Server.World) Assert.Equal(Session.Server.World.VsRank(Session.Account("vstally").Team), AppDelegate.Instance.arrRankList.First(r => r._team == "Tvstally")._rank);
    }

    [Fact]
    public void APvpMatchIsFoundPostedPlayedToTheSameScoreAndRecorded()
    {
        // VsSearchClick both finds an opponent and records the result; StartClick later only plays
        // it out.
        Session s = On("vsplay", "btn_vs");
        s.Do("tap VsSearchClick");
        MatchResultInfo m = MatchResultInfo.Instance;
        Team mine = Session.Account("vsplay").Team, other;
        lock (Session.Server.World) other = Session.Server.World.FindTeam(m.nAwayidx);
        // h and a are the home and away goal counts the client received. The expected tallies
        // follow from them: 2:1 gives mine.VsWin 1, while 1:1 counts as a draw with 0 wins.
        int h = m.listGoal.Count, a = m.listGoal_away.Count;
        Assert.Equal(1, mine.VsWin + mine.VsDraw + mine.VsLose);
        Assert.Equal(h > a ? 1 : 0, mine.VsWin);
        // m.vs_win is taken as the opponent's wins before this match, so the opponent gains one
        // only when away scored more.
        Assert.Equal(m.vs_win + (h < a ? 1 : 0), other.VsWin);
        Assert.True(MatchMgr.Instance.panel_match_result.activeSelf);
        MatchResultViewInfo start = MatchMgr.Instance.child_start.GetComponent<MatchResultViewInfo>();
        Assert.Equal(new[] { "Tvsplay", other.Name }, new[] { start.lb_h_name.text, start.lb_a_name.text });
        lock (Session.Server.World) Assert.Equal(Ordinal(Session.Server.World.VsRank(mine)), start.lb_h_rank.text);
        // Playing the match out and waiting 40 must end on the same score the server already
        // recorded.
        string played = s.Do("tap StartClick", "wait 40");
        Assert.Contains("child_end/lb_vs = " + h + ":" + a, played);
        // Closing the result returns to the versus panel, which must now show the single recorded
        // game.
        string back = s.Do("tap CloseClick");
        Assert.True(PanelMgr.Instance.p_vs.activeSelf);
        Assert.Contains("p_vs/VsViewInfo/lb_vsCount = 1 games", back);
        Assert.Contains("p_vs/VsViewInfo/lb_vsRecord = " + mine.VsWin + "W " + mine.VsDraw + "D " + mine.VsLose + "L", back);
    }

    [Fact]
    public void WithNoOpponentTheServersMessageShowsAndNothingIsPlayed()
    {
        Session s = On("vsnone", "btn_vs");
        World w = Session.Server.World;
        User me = Session.Account("vsnone");
        List<User> users;
        Dictionary<int, Team> teams;
        // Under the World lock, every other user gets a blank Team and only the user's own team
        // stays in Teams, so no opponent can be found.
        lock (w)
        {
            users = w.Users;
            teams = w.Teams;
            w.Users = users.Select(u => u == me ? u : new User { Team = new Team() }).ToList();
            w.Teams = new Dictionary<int, Team> { { me.Team.Idx, me.Team } };
        }
        string shown;
        try { shown = s.Do("tap VsSearchClick"); }
        finally { lock (w) { w.Users = users; w.Teams = teams; } }
        Assert.Contains("p_toast/lb_toast = no opponent", shown);
        Assert.False(MatchMgr.Instance.panel_match_result.activeSelf);
        // With no match played, nothing is added to the user's tally.
        Assert.Equal(0, me.Team.VsWin + me.Team.VsDraw + me.Team.VsLose);
    }
}
