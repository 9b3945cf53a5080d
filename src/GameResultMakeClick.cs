using UnityEngine;

/// <summary>
/// 경기 결과 생성
/// </summary>
public class GameResultMakeClick : MonoBehaviour {

    private AppDelegate app;

    void OnClick() {

        app = AppDelegate.Instance;
        app.defaultJsonHeader(70);
        app.send(Protocol.GAME_RESULT, new m_ReturnCB(showResult), true);
    }

    /// <summary>
    /// 경기 결과 적용
    /// </summary>
    void showResult() {
        MatchResultInfo.Instance.matchResultComplete(2);
    }
}
