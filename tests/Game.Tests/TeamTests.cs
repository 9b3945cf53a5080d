/*
 * Exercises the team screens: the formation board, line-up swaps and substitutions with saving,
 * the squad list and player profile, face and name changes, contract renewal, release, and the
 * team profile. Slot and Stone read the client's formation list by slot index 1 to 11, so
 * assertions can check each slot's player and stone sprite. Changes are confirmed on the server by
 * looking players up by Idx in the account's Team. TopMenuRight moves from the formation board to
 * the squad list, where PlayerSelectClick# picks a player by one-based row.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TeamTests
{
    /// <summary>
    /// Uses First, so an index with no slot throws rather than returning null.
    /// </summary>
    static FormationInfo Slot(int i) { return FormationMgr.Instance.arrFormationList.First(s => s._idx == i); }
    /// <summary>
    /// As checked below, the stone sprite is stone_g on the default line-up, stone_no for a player
    /// whose slot no longer suits him, and stone_choice while the slot is selected.
    /// </summary>
    static string Stone(int i) { return Slot(i)._item.GetComponent<UISprite>().spriteName; }

    static Session OnTeam(string id)
    {
        Session s = Session.NewUser(id);
        s.Do("tap MenuBtnClick", "tap btn_team");
        return s;
    }

    [Fact]
    public void TheFormationShowsTheStartersOnTheirSlots()
    {
        Session s = Session.NewUser("tmview");
        string shown = s.Do("tap MenuBtnClick", "tap btn_team");
        // A new team plays 4-4-2, and each starter's Formation is the number of the slot he is
        // printed on.
        Assert.Contains("panel_formation/lb_formation = 4-4-2", shown);
        foreach (GameServer.Player p in Session.Account("tmview").Team.Starters)
            Assert.Contains("slot" + p.Formation + "/_item = " + p.Name, shown);
        Assert.All(Enumerable.Range(1, 11), i => Assert.Equal("stone_g", Stone(i)));
    }

    [Fact]
    public void AnotherShapeMovesTheSlotsByThePositionRule()
    {
        Session s = OnTeam("tmshape");
        Assert.Contains("lb_formation = 4-3-3", s.Do("pick FormationSelect 4-3-3"));
        // These are the expected position codes for slots 1 to 11 after the change; the players
        // stay on their slot numbers.
        Assert.Equal(new[] { 1, 2, 3, 4, 6, 14, 14, 14, 22, 22, 22 }, Enumerable.Range(1, 11).Select(i => Slot(i)._position).ToArray());
        // The 4-4-2 right midfielder (MR) now stands on a forward's slot.
        Assert.Equal("stone_no", Stone(9));
        Assert.Equal("stone_g", Stone(10));
        // The second shape button gives 4-4-2-D, which moves slots 6 and 7 to codes 9 and 12.
        Assert.Contains("lb_formation = 4-4-2-D", s.Do("tap FormationFormationClick#2"));
        Assert.Equal(9, Slot(6)._position);
        Assert.Equal(12, Slot(7)._position);
    }

    [Fact]
    public void TwoTappedStartersSwapSlotsAndTheSwapIsSaved()
    {
        Session s = OnTeam("tmswap");
        PlayerInfo two = Slot(2)._info, three = Slot(3)._info;
        // Tapping two slots only marks both as chosen; FormationSwapClick performs the swap.
        s.Do("tap slot2", "tap slot3");
        Assert.Equal("stone_choice", Stone(2));
        Assert.Equal("stone_choice", Stone(3));
        string swapped = s.Do("tap FormationSwapClick");
        Assert.Contains("slot2/_item = " + three._name, swapped);
        Assert.Contains("slot3/_item = " + two._name, swapped);
        s.Do("tap FormationSaveClick", "tap FormationSaveConfirm");
        // Once saved, the server has the two players' Formation values exchanged: two moves to
        // slot 3 and three to slot 2.
        Assert.Equal(3, Session.Account("tmswap").Team.FindPlayer(two._idx).Formation);
        Assert.Equal(2, Session.Account("tmswap").Team.FindPlayer(three._idx).Formation);
        // Tapping the same slot twice leaves it unselected.
        s.Do("tap slot4", "tap slot4");
        Assert.NotEqual("stone_choice", Stone(4));
    }

    [Fact]
    public void ABenchPlayerTakesTheSelectedSlot()
    {
        Session s = OnTeam("tmsub");
        s.Do("tap slot10", "tap ShowPlayerList");
        // A bench player is one with _formation 0.
        PlayerInfo bench = FormationMgr.Instance.arrPlayerTempList.First(p => p._formation == 0);
        string compared = s.Do("tap FormationPlayerClick#1");
        // The compare view shows one of ▲, ▼ or ＝ for the compared value.
        Assert.Matches("lb_fw_fix = [▲▼＝]", compared);
        Assert.Contains("child_right/lb_name = " + bench._name, compared);
        Assert.Contains("slot10/_item = " + bench._name, s.Do("tap tex_btn_change"));
        Assert.Equal(10, bench._formation);
        // With the bench list emptied, ShowPlayerList must refuse with a toast.
        FormationMgr.Instance.arrPlayerTempList.Clear();
        Assert.Contains("lb_toast = 후보선수가 없습니다.", s.Do("tap ShowPlayerList"));
    }

    [Fact]
    public void SavingSendsTheLineUpAndKeepsItForTheNextLogin()
    {
        Session s = OnTeam("tmsave");
        s.Do("pick FormationSelect 4-3-3", "tap slot10", "tap ShowPlayerList");
        PlayerInfo bench = FormationMgr.Instance.arrPlayerTempList.First(p => p._formation == 0);
        s.Do("tap FormationPlayerClick#1", "tap tex_btn_change", "tap FormationSaveClick", "tap FormationSaveConfirm");
        // 4-3-3 is saved as formation 3.
        Assert.Equal(3, UserInfo.Instance.nFormation);
        Assert.Equal(10, AppDelegate.Instance.arrPlayerList.First(p => p._idx == bench._idx)._formation);
        // One bench player came on, so the bench count plus 3 must equal 10, which leaves seven on
        // the bench.
        Assert.Equal(10, AppDelegate.Instance.arrPlayerList.Count(p => p._formation == 0) + 3);
        GameServer.Team team = Session.Account("tmsave").Team;
        Assert.Equal(3, team.Formation);
        Assert.Equal(bench._idx, team.Starters.First(p => p.Formation == 10).Idx);
    }

    [Fact]
    public void TheSquadListsStartersFirstAndOpensAPlayer()
    {
        Session.NewUser("tmsquad");
        // One player's contract is set to 1 year before logging in again, so the squad list warns
        // about contracts ending.
        lock (Session.Server.World) Session.Account("tmsquad").Team.Roster[0].Contract = 1;
        Session s = Session.LogIn("tmsquad");
        s.Do("tap MenuBtnClick", "tap btn_team");
        Assert.Matches("lb_toast = [1-9][0-9]* players' contracts end this season.", s.Do("tap TopMenuRight"));
        // Starters come first: the first 11 entries all have a slot.
        Assert.True(AppDelegate.Instance.arrPlayerList.Take(11).All(p => p._formation > 0));
        PlayerInfo first = AppDelegate.Instance.arrPlayerList[0];
        string profile = s.Do("tap PlayerSelectClick#1");
        Assert.Contains("t_lb_name = " + first._name, profile);
        Assert.Contains("t_lb_age = " + first._age + "yrs", profile);
        Assert.Contains("t_lb_contract = " + first._contract + "yr", profile);
        Assert.Equal("f_" + first._nation, TeamMgr.Instance.Prefab_playerInfo.GetComponent<ProfileViewInfo>().t_sprNation.spriteName);
        Assert.Equal("hair_" + first._face._hair, TeamMgr.Instance.Prefab_Player_Face.GetComponent<FaceMgr>()._hair.spriteName);
        // Leaving the squad list and opening it again does not repeat the warning.
        Assert.DoesNotContain("contracts end", s.Do("tap ClosePopupClick", "tap TopMenuLeft", "tap TopMenuRight"));
        // The record view has two pages, and RecordChangeClick cycles from 2/2 back to 1/2.
        Assert.Contains("lb_page = 2/2", s.Do("tap RecordChangeClick"));
        Assert.Contains("lb_page = 1/2", s.Do("tap RecordChangeClick"));
    }

    [Fact]
    public void ANewFaceAndNameCostCash()
    {
        Session s = OnTeam("tmface");
        // Random and Reset come between the two picks of hair 3, so hair 3 is the final choice
        // that gets bought.
        s.Do("tap TopMenuRight", "tap PlayerSelectClick#1", "tap CustomClick", "tap PartClick#1", "tap CustomFaceClick#3", "tap RandomClick", "tap ResetClick", "tap PartClick#1", "tap CustomFaceClick#3");
        int idx = TeamMgr.Instance._info._idx;
        s.Do("type label_after Neo", "tap CustomBuyClick", "tap ConfirmClick");
        GameServer.Player p = Session.Account("tmface").Team.FindPlayer(idx);
        Assert.Equal("Neo", p.Name);
        Assert.Equal(3, p.Hair);
        // The change costs 10 of the 100 starting cash. With cash set to 5, the next purchase is
        // refused and the name stays Neo.
        Assert.Equal(90, Session.Account("tmface").Cash);
        Assert.Equal(90, UserInfo.Instance.nCash);
        lock (Session.Server.World) Session.Account("tmface").Cash = 5;
        Assert.Contains("lb_toast = Not enough cash.", s.Do("tap CustomClick", "tap CustomBuyClick", "tap ConfirmClick"));
        Assert.Equal("Neo", Session.Account("tmface").Team.FindPlayer(idx).Name);
    }

    [Fact]
    public void RenewingAContractAddsAYearForMoney()
    {
        Session s = OnTeam("tmcont");
        s.Do("tap TopMenuRight", "tap PlayerSelectClick#1");
        int years = TeamMgr.Instance._info._contract;
        string asked = s.Do("tap ContractClick");
        Assert.Contains("lb_msg = Extend the contract by one year? (contract " + years + "yr)", asked);
        // The price is parsed from the printed label, so "lb_money = 450M" gives 450, and it must
        // equal what the server took from 10,000.
        int price = int.Parse(System.Text.RegularExpressions.Regex.Match(asked, @"lb_money = (\d+)M").Groups[1].Value);
        Assert.Contains("11_Label_contract2 = (" + (years + 1) + "년)", s.Do("tap ContractConfirmClick"));
        Assert.Equal(years + 1, Session.Account("tmcont").Team.FindPlayer(TeamMgr.Instance._info._idx).Contract);
        Assert.Equal(10000 - price, Session.Account("tmcont").Money);
    }

    [Fact]
    public void OnlyABenchPlayerIsReleased()
    {
        Session s = OnTeam("tmfree");
        s.Do("tap TopMenuRight");
        // Row 1 is a starter and cannot be released. Row 18 is a bench player, since starters are
        // listed first.
        Assert.Contains("lb_toast = A starter cannot be released.", s.Do("tap PlayerSelectClick#1", "tap ExpireClick"));
        s.Do("tap ClosePopupClick", "tap PlayerSelectClick#18");
        PlayerInfo bench = TeamMgr.Instance._info;
        Assert.Contains("lb_toast = " + bench._name + " released. See the news.", s.Do("tap ExpireClick", "tap ExpireConfirmClick"));
        Assert.DoesNotContain(AppDelegate.Instance.arrPlayerList, p => p._idx == bench._idx);
        // The player is gone on both sides: removed from the client's list, and FindPlayer returns
        // null on the server.
        Assert.Null(Session.Account("tmfree").Team.FindPlayer(bench._idx));
    }

    [Fact]
    public void TheTeamProfileShowsHistoryAndSquad()
    {
        Session s = OnTeam("tmprof");
        string history = s.Do("tap TeamInfoClick");
        Assert.Contains("TeamHistoryViewInfo/lb_name = Ttmprof", history);
        // A new team's reputation reads "Unknown." and its league sprite is grade 1.
        Assert.Contains("TeamHistoryViewInfo/lb_reputation = Unknown.", history);
        Assert.Equal("league_grade1", ((TeamHistoryViewInfo)Object.FindObjectOfType(typeof(TeamHistoryViewInfo))).spr_league.spriteName);
        string squad = s.Do("tap TeamPlayerClick");
        GameServer.Player p = Session.Account("tmprof").Team.Roster[2];
        Assert.Contains("table/Prefab_PlayerInfoItem(Clone)/lb_name = " + p.Name, squad);
        // Row 3 of the profile's squad is Roster[2], so these rows are one-based and in roster
        // order.
        Assert.Contains("Prefab_playerInfo/t_lb_name = " + p.Name, s.Do("tap TeamPlayerSelectClick#3"));
    }
}
