/*
 * Formation slot values of PlayerInfo._formation.
 */
public class Formation {

	public const int FOR_NONE = 0;
}
