/*
 * Scene singleton that holds the match screen's result panel, timer label and commentary view, and
 * resets their text before a match.
 */
using UnityEngine;

public class MatchMgr : MonoBehaviour {

	private static MatchMgr _instance;
	public bool bStart = false;
	public GameObject panel_match_result;
	public GameObject explainView;
	public UILabel lb_timer;

	public GameObject record_home;

    public GameObject child_start;
    public GameObject child_end;

	void Awake()
	{
		// The result panel starts hidden until something activates it; CloseClick hides it again.
		panel_match_result.SetActive (false);
	}

	public void initLabel()
	{
		lb_timer.text = "0:00";
		GameExplainViewInfo gvi = explainView.GetComponent<GameExplainViewInfo> ();
		gvi.lb_explain.text =  AppDelegate.Instance.localStr("양팀선수들 입장합니다.");

		ResultViewInfo rst = record_home.GetComponent<ResultViewInfo> ();
		rst.init ();
	}
	
	/// <summary>
	/// Returns the cached instance, else the first MatchMgr in the scene, else a new bare one whose
	/// object references are unassigned.
	/// </summary>
	public static MatchMgr Instance
	{
		get 
		{
			if ( _instance == null)
			{
				_instance = FindObjectOfType(typeof(MatchMgr)) as MatchMgr; 
				
				if (_instance == null)
				{
					_instance = new GameObject("MatchMgr").AddComponent<MatchMgr>(); 
				}
			}
			return _instance;
		}
	}
}
