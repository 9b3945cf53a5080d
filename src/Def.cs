/*
 * Defines integer constants only: language codes, command codes grouped by topic, and login result
 * codes. The class derives from MonoBehaviour but declares no fields or methods of its own, so
 * each member is a compile-time constant read as Def.NAME.
 */
using UnityEngine;

public class Def : MonoBehaviour {
    
    /// <summary>
    /// Language codes run from 1 to 6 with no zero entry, so an int left at its default of 0
    /// matches no language.
    /// </summary>
    public const int LANG_KR = 1;   // 한국
	public const int LANG_EN = 2;	// 영국
	public const int LANG_JP = 3;	// 일본
	public const int LANG_PO = 4;   // 포르투칼
    public const int LANG_ES = 5;   // 스페인
    public const int LANG_FR = 6;   // 프랑스

	/// <summary>
	/// All command codes here are distinct, and the numbering skips values: 16 to 19 are unused, so
	/// the group from 1 to 15 can grow without renumbering the next one.
	/// </summary>
	public const int CMD_LOGIN = 1;
	public const int CMD_REGISTER = 2;
    public const int CMD_REGISTER_NAME = 3;
    public const int CMD_USER_INFO = 4;
    public const int CMD_USER_PLAYER_LIST = 5;
	public const int CMD_FEE = 6;
    public const int CMD_TEAM_INFO = 7;
    public const int CMD_USER_PLAYER_GROWTH = 8;
    public const int CMD_TEAM_PLAYER_LIST = 9;
    public const int CMD_NEWS_LIST = 10;
    public const int CMD_NEWS_READ = 11;
    public const int CMD_NEWS_GIFT_MONEY = 12;
	public const int CMD_NEWS_TRADE = 13;
	public const int CMD_NEWS_MATCH = 14;
	public const int CMD_NEWS_GIFT_CASH = 15;
	/// <summary>
	/// From here on, each topic begins at a multiple of ten, for example trade at 20 and scout at
	/// 30.
	/// </summary>
	public const int CMD_TRADE_SELL = 20;
    public const int CMD_TRADE_BUY_FILTER = 21;
    public const int CMD_TRADE_BUY_SEARCH = 22;
    public const int CMD_TRADE_BUY = 23;
    public const int CMD_TRADE_DETAIL_INFO = 24;
	public const int CMD_SCOUT_INFO = 30;
	public const int CMD_SCOUT_SEND = 31;
	public const int CMD_SCOUT_M_SCOUT = 32;
	public const int CMD_SCOUT_C_SCOUT = 33;
	public const int CMD_SCOUT_CANCEL = 34;
	public const int CMD_SCOUT_COMPLETE = 35;
    public const int CMD_LEAGUE_SCHEDULE = 40;
    public const int CMD_LEAGUE_INFO = 41;
    public const int CMD_PLAYER_CUSTOM = 50;
    public const int CMD_PLAYER_CONTRACT = 51;
    public const int CMD_PLAYER_EXPIRE = 52;
    public const int CMD_FORMATION_SAVE = 60;
	public const int CMD_OTHER_MATCH_DATA = 70;
	public const int CMD_OTHER_MATCH_RESULT = 71;
	public const int CMD_MY_MATCH_DATA = 72;
	public const int CMD_MY_MATCH_RESULT = 73;
	public const int CMD_MY_MATCH_RESULT_INFO = 74;
	public const int CMD_SHOP_LIST = 80;
	public const int CMD_SHOP_BUY_CASH = 81;
	public const int CMD_SHOP_BUY_GOLD = 82;
	public const int CMD_SHOP_BUY_GROUND = 83;
	public const int CMD_RANK_LIST = 90;
	public const int CMD_VERSION = 100;
	public const int CMD_PUSH_KEY = 101;
	public const int CMD_REQ_NOTICE = 102;
	public const int CMD_TUTORIAL_COMPLETE = 110;
	public const int CMD_SEASON_TIME = 111;
	public const int CMD_VS_RANK = 120;
	public const int CMD_VS_SEARCH = 121;
	public const int CMD_VS_RESULT = 122;
	/// <summary>
	/// 999 lies well outside every topic block.
	/// </summary>
	public const int CMD_SUPER_MODE = 999;

	/// <summary>
	/// Login results are not ordered by outcome: 0 is an id failure, 1 is success and 2 is a
	/// password failure, so success cannot be tested with a greater-than check.
	/// </summary>
	public const int LOGIN_FAIL_ID = 0;
    public const int LOGIN_SUCCESS = 1;
    public const int LOGIN_FAIL_PW = 2;
    public const int LOGIN_ERROR_AGAIN = 1000;
    
}
