/*
 * Plays the league screens through a Session with taps, waits and key presses. It then checks the
 * text shown and the client's lists on AppDelegate, MatchMgr and MatchResultInfo against the
 * server World's fixtures and accounts. OnLeague and Matched bring a new or veteran user to the
 * league panel or to an opened match, and the later steps of each test build on that state. Server
 * objects are changed only inside a lock on World. The last test calls MatchResultInfo's goal
 * methods directly, without any screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LeagueTests
{
    /// <summary>
    /// New user, menu, league button: the session is left on the league panel, which opens on the
    /// table.
    /// </summary>
    static Session OnLeague(string id)
    {
        Session s = Session.NewUser(id);
        s.Do("tap MenuBtnClick", "tap btn_league");
        return s;
    }

    /// <summary>A user past the tutorial reads his first match news: 14, 72, 73, 74 open the match screen.</summary>
    static Session Matched(string id, out GameServer.Fixture game)
    {
        Session s = Session.Veteran(id);
        // Tap commands number rows from 1, so the list index is raised by one: match news at index
        // 2 is tapped as NewsRead#3.
        int row = AppDelegate.Instance.arrNewsList.FindIndex(n => n._type == 4) + 1;
        // A match news item's _count is the game index, used below to find its fixture in
        // World.Games.
        int gameidx = AppDelegate.Instance.arrNewsList[row - 1]._count;
        s.Do("tap NewsRead#" + row, "tap btn_read");
        game = Session.Server.World.Games[gameidx];
        return s;
    }

    [Fact]
    public void TheScheduleListsTheRoundsWithKickOffAndTeams()
    {
        Session s = OnLeague("lgsch");
        string shown = s.Do("tap TopMenuRight");
        // The round-1 fixture in the user's group where either side has an owner, i.e. the match
        // the schedule shows first.
        GameServer.Fixture first = Session.Account("lgsch").Team.Group.Fixtures.Where(f => f.Round == 1).First(f => f.Home.Owner != null || f.Away.Owner != null);
        Assert.Contains("lb_info = " + first.KickText + "  1R", shown);
        Assert.Contains("lb_result = VS", shown);
        // 20 teams (see the table test) each meet the other 19 at home and away: 19 × 2 = 38
        // schedule entries.
        Assert.Equal(38, AppDelegate.Instance.arrMatchList.Count);
        // The first entry is flagged home exactly when the owned team plays at home.
        Assert.Equal(first.Home.Owner != null, AppDelegate.Instance.arrMatchList[0]._bHome);
    }

    [Fact]
    public void TheTableRanksTheGroupWithTheUsersTeamMarked()
    {
        Session s = Session.NewUser("lgtab");
        string shown = s.Do("tap MenuBtnClick", "tap btn_league");
        Assert.Contains("prefab_TeamInfoItem(Clone)/lb_team = Tlgtab", shown);
        Assert.Equal(20, AppDelegate.Instance.arrTeamList.Count);
        TeamInfo mine = AppDelegate.Instance.arrTeamList.First(t => t._team == "Tlgtab");
        LeagueTeamViewInfo row = mine._item.GetComponent<LeagueTeamViewInfo>();
        // Only the user's own row gets this light blue, 184/255 and 214/255 with full blue.
        Assert.Equal(new Color(184.0f / 255.0f, 214.0f / 255.0f, 1.0f), row.spr_bg.color);
        LeagueTeamViewInfo top = AppDelegate.Instance.arrTeamList[0]._item.GetComponent<LeagueTeamViewInfo>();
        // The top row carries the rank-up sprite and the bottom row, index 19, the rank-down
        // sprite.
        Assert.Equal("league_rank_up", top.spr_updown.spriteName);
        LeagueTeamViewInfo last = AppDelegate.Instance.arrTeamList[19]._item.GetComponent<LeagueTeamViewInfo>();
        Assert.Equal("league_rank_down", last.spr_updown.spriteName);
        Assert.Equal(Session.Account("lgtab").Team.Number, UserInfo.Instance.nNumber);
    }

    [Fact]
    public void AMatchFromTheNewsIsComputedPostedAndOpened()
    {
        GameServer.Fixture game;
        Matched("lgplay", out game);
        Assert.True(game.Played);
        Assert.True(MatchMgr.Instance.panel_match_result.activeSelf);
        MatchResultViewInfo start = MatchMgr.Instance.child_start.GetComponent<MatchResultViewInfo>();
        Assert.Equal(game.Home.Name, start.lb_h_name.text);
        Assert.Equal(game.Away.Name, start.lb_a_name.text);
        // The rank label is an ordinal, such as "1st" or "23rd".
        Assert.Matches(@"^\d+(st|nd|rd|th)$", start.lb_h_rank.text);
        // The client keeps one goal record per goal, so each list's length equals that side's
        // stored score.
        Assert.Equal(game.HGoal, MatchResultInfo.Instance.listGoal.Count);
        Assert.Equal(game.AGoal, MatchResultInfo.Instance.listGoal_away.Count);
        // A full starting eleven: exactly 11 home formation entries have a player in a slot above
        // 0.
        Assert.Equal(11, MatchResultInfo.Instance.arrHomeFormation.Count(f => f._info != null && f._info._formation > 0));
    }

    [Fact]
    public void TheMatchPlaysToTheStoredScoreAndClosesToMain()
    {
        GameServer.Fixture game;
        Session s = Matched("lgwatch", out game);
        string played = s.Do("tap StartClick", "wait 40");
        Assert.Contains("play game", played);
        Assert.Contains("child_end/lb_vs = " + game.HGoal + ":" + game.AGoal, played);
        // The clock stops in the 89th or 90th minute, given as a minute count of 89 or 90 to 99.
        Assert.Matches(@"lb_timer = (89|9\d):\d\d", played);
        Assert.Contains("lb_explain = Full time!", played);
        // Only when the home side scored: the first home goal row names a scorer with a number in
        // parentheses.
        if (game.HGoal > 0) Assert.Matches(@"goalH1/lb_name = .+\(\d+\)", played);
        string closed = s.Do("tap CloseClick");
        Assert.Contains("play bgm", closed);
        Assert.False(MatchMgr.Instance.panel_match_result.activeSelf);
        Assert.True(PanelMgr.Instance.p_main.activeSelf);
        s.Do("tap MenuBtnClick", "tap btn_league", "tap TopMenuRight");
        // Back on the schedule, the played round is marked kicked off and shows the stored score
        // as "H : A".
        MatchInfo played1 = AppDelegate.Instance.arrMatchList.First(m => m._nRound == game.Round);
        Assert.True(played1._bKick);
        Assert.Equal(game.HGoal + " : " + game.AGoal, played1._item.GetComponent<MatchScheduleViewInfo>().lb_result.text);
    }

    [Fact]
    public void ASecondMatchHasCommentaryAndAnAwayColourUnlikeTheHome()
    {
        GameServer.Fixture game;
        Session s = Matched("lgagain", out game);
        s.Do("tap StartClick", "wait 40", "tap CloseClick");
        NewsInfo next = AppDelegate.Instance.arrNewsList.First(n => n._type == 4 && n._count != game.GameIdx);
        GameServer.Fixture second = Session.Server.World.Games[next._count];
        // Gives both sides the same colour, so the check below shows that the away side gets a
        // different team_ sprite anyway.
        lock (Session.Server.World) second.Away.Color = second.Home.Color;
        s.Do("tap NewsRead#" + (AppDelegate.Instance.arrNewsList.IndexOf(next) + 1), "tap btn_read");
        ResultViewInfo view = MatchMgr.Instance.record_home.GetComponent<ResultViewInfo>();
        Assert.StartsWith("team_", view.spr_colorA.spriteName);
        Assert.NotEqual(view.spr_colorH.spriteName, view.spr_colorA.spriteName);
        // Up to the first goal, which restarts the commentary on its own.
        ((StartClick)Object.FindObjectOfType(typeof(StartClick))).gameObject.SendMessage("OnClick");
        GameExplainViewInfo explain = MatchMgr.Instance.explainView.GetComponent<GameExplainViewInfo>();
        HashSet<string> seen = new HashSet<string>();
        // Runs at most 2000 frames, collecting every commentary line shown, and stops at the first
        // goal of either side.
        for (int i = 0; i < 2000 && view.lb_goalH.text == "0" && view.lb_goalA.text == "0"; i++) { seen.Add(explain.lb_explain.text); Engine.Frame(); }
        // At least one shown line appears quoted in the second commentary asset, so the lines come
        // from that data.
        Assert.Contains(seen, t => explain.jsonData[1].text.Contains("\"" + t + "\""));
    }

    [Fact]
    public void AFixtureComputedOnTheClientIsStoredAndScheduled()
    {
        Session s = OnLeague("lgother");
        s.Do("tap TopMenuRight");
        GameServer.Fixture next = Session.Server.World.UserFixtures(Session.Account("lgother")).First();
        // Computes the user's next fixture on the client and posts it; the server's fixture must
        // then be played.
        s.Do("tap GameResultMakeClick");
        Assert.True(next.Played);
        // One home scorer is stored per home goal, and neither side scores more than 7.
        Assert.Equal(next.HGoal, next.HScorers.Count);
        Assert.True(next.HGoal <= 7 && next.AGoal <= 7);
        // Leaving the schedule tab and coming back redraws the row named after the user's side
        // with the posted score.
        Assert.Contains("match_info_0_" + (next.Home.Owner != null ? "home" : "away") + "(Clone)/lb_result = " + next.HGoal + " : " + next.AGoal, s.Do("tap TopMenuLeft", "tap TopMenuRight"));
    }

    [Fact]
    public void FixturesComputedOnTheClientBringTheNextRoundsMatchNews()
    {
        Session s = Session.Veteran("lgnext");
        // After two fixtures are computed this way, the home news leads with the round-3 match.
        s.Do("tap MenuBtnClick", "tap btn_league", "tap TopMenuRight", "tap GameResultMakeClick", "tap GameResultMakeClick");
        Assert.Contains("lb_title = Round 3: ", s.Do("tap MenuBtnClick", "tap btn_home"));
    }

    [Fact]
    public void GoalsFollowTheSquadsAbilitiesAndTheBestAttackerScores()
    {
        MatchResultInfo m = MatchResultInfo.Instance;
        // A large ability edge scores in 500 to 780 of 2000 checks (25% to 39%); a large deficit
        // scores in at most 25 (1.25%).
        int strong = Enumerable.Range(0, 2000).Count(i => m.goalInCheck(500));
        int weak = Enumerable.Range(0, 2000).Count(i => m.goalInCheck(-500));
        Assert.InRange(strong, 500, 780);
        Assert.InRange(weak, 0, 25);
        // Eleven players: slot 1 plays position 1 and the rest play position 12, all at full
        // condition.
        List<PlayerInfo> squad = Enumerable.Range(1, 11).Select(i => new PlayerInfo { _idx = i, _formation = i, _pos_main = i == 1 ? 1 : 12, _condition = 100 }).ToList();
        // Player _idx 7 (list index 6) gets far higher attacking stats than anyone else.
        squad[6]._stat.t_finishing = squad[6]._stat.t_shooting = squad[6]._stat.t_technique = 999;
        m.arrHomeList = squad;
        m.GAME_MODE = 2;
        m.setGoalRecord(true, 3);
        // Each of the three goals goes to player 7.
        Assert.Equal(new List<int> { 7, 7, 7 }, m.listGoal);
        m.setASRecord(true, 3);
        Assert.Equal(3, m.listAS.Count);
        // Three assists are recorded and none goes to the scorer, player 7.
        Assert.DoesNotContain(7, m.listAS);
    }
}
