/*
 * Logs in with the entered id and password, saving them to PlayerPrefs first.
 */
using UnityEngine;

public class LoginClick : MonoBehaviour {

    public UIInput lbId;
    public UIInput lbPw;

    /// <summary>
    /// When saveIDPW is 1, both inputs are refilled from the stored values.
    /// </summary>
    private void Start() {
        if (PlayerPrefs.GetInt("saveIDPW") == 1) {
            lbId.text = PlayerPrefs.GetString("userId");
            lbPw.text = PlayerPrefs.GetString("userPw");
        }
    }

    void OnClick() {

        PlayerPrefs.SetString("userId", lbId.text);
        // The id is always stored. The password is kept only when saveIDPW is 1; otherwise an
        // empty string overwrites any earlier saved password.
        PlayerPrefs.SetString("userPw", PlayerPrefs.GetInt("saveIDPW") == 1 ? lbPw.text : "");

        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_LOGIN);
        app.addJson("id", lbId.text);
        app.addJson("pw", lbPw.text);
        app.send(Def.CMD_LOGIN, null, true);
    }
}
