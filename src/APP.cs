/*
 * The client's version, as every request sends it in "ver".
 */
public class APP {

	public const int VERSION = JWNetworkUserConfig.GAME_VERSION;
}
