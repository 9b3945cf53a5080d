/*
 * Keeps the shared header labels in sync with UserInfo and shows the news badge while any news
 * entry is unread. Instance finds the scene's UIUpdate or creates one.
 */
using UnityEngine;

/// <summary>
/// 공용 UI 설정
/// </summary>
public class UIUpdate : MonoBehaviour {

    private static UIUpdate _instance;

    public UILabel lb_money;
    public UILabel lb_cash;

    public UILabel lb_name;
    public UILabel lb_team;

    public UISprite newsExist;
    public UISprite newsWarning;
    
    public static UIUpdate Instance {
        get {
            // The lookup runs only while the cache is null, which also covers a destroyed instance
            // in Unity.
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(UIUpdate)) as UIUpdate;

                if (_instance == null) {
                    _instance = new GameObject("UIUpdate", typeof(UIUpdate)).
                                              GetComponent<UIUpdate>();
                }
            }
            return _instance;
        }
    }
    

    /// <summary>
    /// Rewrites the labels on every physics step, so changes to UserInfo appear without an explicit
    /// refresh call.
    /// </summary>
    void FixedUpdate() {

        // "#,#0" groups thousands, so 1500000 shows as "1,500,000".
        lb_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
        lb_cash.text = UserInfo.Instance.nCash.ToString("#,#0");

        lb_name.text = UserInfo.Instance.strName;
        lb_team.text = UserInfo.Instance.strTeam;
    }

    /// <summary>
    /// 읽지 않은 알림 확인
    /// </summary>
    public void checkNews() {

        // The badge is hidden first and turned back on at the first unread entry, so an empty list
        // leaves it hidden.
        newsExist.cachedGameObject.SetActive(false);

        for (int i = 0; i < AppDelegate.Instance.arrNewsList.Count; i++) {
            NewsInfo info = AppDelegate.Instance.arrNewsList[i];

            if (!info._bRead) {

                newsExist.cachedGameObject.SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// 미확인 경기 있는지 확인
    /// </summary>
    public bool checkMatchNews() {

        // MainBtnClick refuses to open the league while this returns true.
        bool IsCheck = false;

        return IsCheck;
    }
}
