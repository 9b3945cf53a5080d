/*
 * Creates an account after four checks: terms agreement, id length, password length and password
 * match. Any failure shows a toast and stops. On success the credentials are saved under the same
 * rule as login, then sent with the phone number and device name.
 */
using UnityEngine;
using System;

public class LoginCreateClick : MonoBehaviour {

    public UILabel lbId;
    public UILabel lbPw;
    public UILabel lbPwCheck;
    public UIToggle chkBox;

    void OnClick() {

        AppDelegate app = AppDelegate.Instance;

        // Only Korean requires the terms checkbox; every other language skips this check.
        if (app.nLang == Def.LANG_KR && !chkBox.isChecked) {
            app.showPopupToast(app.localStr("이용약관에 동의해 주세요."), 2.5f);
            return;
        }

        string strId = lbId.text;
        string strPw = lbPw.text;
        string strPwCheck = lbPwCheck.text;

        // The labels are cleared right after their text is copied, so they empty out whether or
        // not validation passes.
        labelClean();

        int nTotal = strId.Length;

        // Accepted ids are 3 to 8 characters long, so "ab" (2) and "abcdefghi" (9) are both
        // rejected.
        if (nTotal < 3 || nTotal > 8) {
            app.showPopupToast(app.localStr("닉네임은 2~6자리로 입력해주세요."), 2.5f);
            return;
        }

        nTotal = strPw.Length;

        // Passwords must be 4 to 8 characters, and the copy typed into the check field must match
        // exactly.
        if (nTotal < 4 || nTotal > 8) {
            app.showPopupToast(app.localStr("패스워드를 4~8자리로 입력해주세요."), 2.5f);
            return;
        }

        if (!strPw.Equals(strPwCheck)) {
            app.showPopupToast(app.localStr("패스워드가 일치하지 않습니다."), 2.5f);
            return;
        }

        PlayerPrefs.SetString("userId", strId);
        PlayerPrefs.SetString("userPw", PlayerPrefs.GetInt("saveIDPW") == 1 ? strPw : "");
        
        app.defaultJsonHeader(Def.CMD_REGISTER);
        app.addJson("id", strId);
        app.addJson("pw", strPw);

        app.addJson("phone", JWNetworkBrg.GetInstance().getPhoneNum());
        app.addJson("model", JWNetworkBrg.GetInstance().getDeviceName());

        app.send(Def.CMD_REGISTER, null, true);
    }

    public void labelClean()
    {
        lbId.text = string.Empty;
        lbPw.text = string.Empty;
        lbPwCheck.text = string.Empty;
    }
}
