/*
 * Request and reply codes named by AppDelegate and the clicks; each is the Def.CMD_* code of the same value.
 */
public class com {

	public const int Main = Def.CMD_USER_INFO;
	public const int Player = Def.CMD_USER_PLAYER_LIST;
	public const int ShopFee = Def.CMD_FEE;
	public const int History_Info = Def.CMD_TEAM_INFO;
	public const int News = Def.CMD_USER_PLAYER_GROWTH;
	public const int History_list = Def.CMD_TEAM_PLAYER_LIST;
	public const int TRADE_GIVE = Def.CMD_TRADE_SELL;
	public const int TRADE_LIST = Def.CMD_TRADE_BUY_FILTER;
	public const int TRADE_SEARCH = Def.CMD_TRADE_BUY_SEARCH;
	public const int TRADE_BUY = Def.CMD_TRADE_BUY;
	public const int TRADE_CHECK = Def.CMD_TRADE_DETAIL_INFO;
	public const int Scout_Info = Def.CMD_SCOUT_INFO;
	public const int Scout_Job = Def.CMD_SCOUT_SEND;
	public const int Scout_GiveMe = Def.CMD_SCOUT_M_SCOUT;
	public const int Scout_Pay = Def.CMD_SCOUT_C_SCOUT;
	public const int Scout_Result = Def.CMD_SCOUT_CANCEL;
	public const int Scout_GetMoney = Def.CMD_SCOUT_COMPLETE;
	public const int Match_Info = Def.CMD_LEAGUE_SCHEDULE;
	public const int ML_Team_Rank = Def.CMD_LEAGUE_INFO;
	public const int Player_Upgrade = Def.CMD_PLAYER_CUSTOM;
	public const int Player_Contract = Def.CMD_PLAYER_CONTRACT;
	public const int Player_Renounce = Def.CMD_PLAYER_EXPIRE;
	public const int SC_Info = Def.CMD_OTHER_MATCH_DATA;
	public const int RA_Info = Def.CMD_MY_MATCH_DATA;
	public const int RA_Refresh = Def.CMD_MY_MATCH_RESULT;
	public const int RA_Result = Def.CMD_MY_MATCH_RESULT_INFO;
	public const int ST_Info = Def.CMD_SHOP_LIST;
	public const int ST_Buy = Def.CMD_SHOP_BUY_CASH;
	public const int ST_Back = Def.CMD_SHOP_BUY_GOLD;
	public const int GROUND_BUY = Def.CMD_SHOP_BUY_GROUND;
	public const int Rank_user = Def.CMD_RANK_LIST;
	public const int PushKey = Def.CMD_PUSH_KEY;
	public const int Tutorial_finish = Def.CMD_TUTORIAL_COMPLETE;
	public const int VS_Info = Def.CMD_VS_RANK;
	public const int VS_PlayerList = Def.CMD_VS_SEARCH;
	public const int VS_Load_result = Def.CMD_VS_RESULT;
}
