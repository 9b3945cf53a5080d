/*
 * Language numbers as AppDelegate.setLanguage gives them.
 */
public class Language {

	public const int LANG_KO = Def.LANG_KR;
}
