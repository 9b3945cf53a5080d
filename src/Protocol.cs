/*
 * Names of the request types passed to AppDelegate.send; each is the code that defaultJsonHeader writes.
 */
public class Protocol {

	public const int LOGIN = Def.CMD_LOGIN;
	public const int REGISTER = Def.CMD_REGISTER;
	public const int INFO = Def.CMD_REGISTER_NAME;
	public const int TEAM_INFO = Def.CMD_TEAM_INFO;
	public const int NEWS_LIST = Def.CMD_NEWS_LIST;
	public const int NEWS_READ = Def.CMD_NEWS_READ;
	public const int NEWS_GIFT_READ = Def.CMD_NEWS_GIFT_MONEY;
	public const int NEWS_TRADE_READ = Def.CMD_NEWS_TRADE;
	public const int NEWS_MATCH_READ = Def.CMD_NEWS_MATCH;
	public const int NEWS_REWARD_READ = Def.CMD_NEWS_GIFT_CASH;
	public const int PLAYER_UPDATE = Def.CMD_PLAYER_CONTRACT;
	public const int GAME_RESULT = Def.CMD_OTHER_MATCH_DATA;
	public const int SHOP = Def.CMD_SHOP_LIST;
	public const int UPDATE = Def.CMD_VERSION;
	public const int MONEY_INFO = Def.CMD_SEASON_TIME;
}
