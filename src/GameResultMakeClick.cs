using UnityEngine;

/// <summary>
/// 경기 결과 생성
/// </summary>
public class GameResultMakeClick : MonoBehaviour {

    private AppDelegate app;

    void OnClick() {

        app = AppDelegate.Instance;
        app.defaultJsonHeader(Def.CMD_OTHER_MATCH_DATA);
        app.send(Def.CMD_OTHER_MATCH_DATA, new m_ReturnCB(showResult), true);
    }

    /// <summary>
    /// 경기 결과 적용
    /// </summary>
    void showResult() {
        MatchResultInfo.Instance.matchResultComplete(2);
    }
}
