/*
 * Holds server addresses, request field names, market and app identifiers and flags as
 * compile-time constants. GALLERIO and JWBillingBrg write the same URL, form field, market number
 * and keys as their own literals, so a change here does not reach them.
 */
using UnityEngine;

public class JWNetworkUserConfig : MonoBehaviour
{
	/// <summary>
	/// WEB_ADDRESS followed by WEB_PAGE spells the same URL that GALLERIO posts to.
	/// </summary>
	public const string WEB_ADDRESS = "http://game.example/GAME/FOOTBALL/";
	public const string WEB_ADDRESS_TEST = "http://test.example/GAME/FOOTBALL/";
	public const string WEB_PAGE = "jwps.jsp";
	public const string WEB_PARAM_ENCRYPT = "jparmE";
	public const string WEB_PARAM = "jparm";
	public const int GAME_VERSION = 2;
	public const int GAME_DEBUG = 1;
	public const int MARKET_NUMBER = 5;
	public const int TSTORE_IAP_MODE = 1;		//T스토어 IAP 1 : 실제사용, T스토어 IAP 0 : 시뮬레이트모드
	public const string APP_ID_SKT = "SKT_APP_ID_PLACEHOLDER";
	public const string APP_ID_KT = "KT_APP_ID_PLACEHOLDER";
	public const string APP_ID_LGT = "LGT_APP_ID_PLACEHOLDER";
	public const string APP_ID_NAVER = "NAVER_APP_ID_PLACEHOLDER";
	public const string APP_ID_IAPKEY = "IAP_KEY_PLACEHOLDER";	//네이버 앱 개발요청에서 받은 iapKey값을 입력해 주세요.
	public const string PUBLIC_KEY = "LICENSE_PUBLIC_KEY_PLACEHOLDER";
	public const int EDITOR_IDENTIFIER = 1247237971;
	public const int APPLE_IDENTIFIER = 1247232336;
	public const int NAVER_IDENTIFIER = 1247235649;
	public const bool GAME_ENCRYPT = true;
}
