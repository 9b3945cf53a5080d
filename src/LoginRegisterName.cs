/*
 * Registers a nickname, team name and team color for the account. Both names must be 2 to 8
 * characters long, and a nonzero color must already be set in UserInfo by TeamColorSelect. Any
 * failure shows a toast and sends nothing.
 */
using UnityEngine;

/// <summary>
/// 닉네임, 팀명, 팀칼라 등록
/// </summary>
public class LoginRegisterName : MonoBehaviour {

    public UILabel lb_name;
    public UILabel lb_team;

    void OnClick() {

        AppDelegate app = AppDelegate.Instance;

        string strName = lb_name.text;
        string strTeam = lb_team.text;

        // Both labels are cleared before validation, so after any rejected attempt the user must
        // retype both names.
        labelClean();

        int nTotal = strName.Length;

        if (nTotal < 2 || nTotal > 8) {
            AppDelegate.Instance.showPopupToast(app.localStr("ID는 2~8자리로 입력해주세요."), 2.5f);
            return;
        }

        nTotal = strTeam.Length;

        if (nTotal < 2 || nTotal > 8) {
            AppDelegate.Instance.showPopupToast(app.localStr("PW는 2~8자리로 입력해주세요."), 2.5f);
            return;
        }

        // An nTeamColor of 0 counts as no color chosen, because the grid stores the clicked
        // entry's idx here.
        if (UserInfo.Instance.nTeamColor == 0) {
            AppDelegate.Instance.showPopupToast(app.localStr("팀 컬러를 선택해주시기 바랍니다."), 2.5f);
            return;
        }

        app.defaultJsonHeader(Def.CMD_REGISTER_NAME);
        app.addJson("name", strName);
        app.addJson("team", strTeam);
        app.addJson("teamcolor", UserInfo.Instance.nTeamColor);
        app.send(Def.CMD_REGISTER_NAME, null, true);
    }

    public void labelClean()
    {
        lb_name.text = string.Empty;
        lb_team.text = string.Empty;
    }
}
