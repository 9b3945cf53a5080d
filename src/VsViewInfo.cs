/*
 * Shows the user's versus match count and the win, draw and loss record, read from UserInfo each
 * time draw is called.
 */
using UnityEngine;

public class VsViewInfo : MonoBehaviour {
  private static VsViewInfo _instance;
  	
	public UILabel lb_vsCount;
	public UILabel lb_vsRecord;
	public UIButton btn_vs;
	
	public void draw() {
		UserInfo user = UserInfo.Instance;
		
		lb_vsCount.text = user.nVsCount.ToString() + AppDelegate.Instance.localStr("회");
		lb_vsRecord.text = user.nVsWin + AppDelegate.Instance.localStr("승") + " " + 
						   user.nVsDraw + AppDelegate.Instance.localStr("무") + " " +
						   user.nVsLose + AppDelegate.Instance.localStr("패");
	}
	
	/// <summary>
	/// A lazy singleton: the first access searches the scene, and if nothing is found it creates a
	/// new GameObject that carries this component; the result is then cached in _instance.
	/// </summary>
	public static VsViewInfo Instance
  {
    get {
      if (_instance == null) {
         _instance = FindObjectOfType(typeof(VsViewInfo)) as VsViewInfo;
         if (_instance == null) {
            _instance = new GameObject("VsViewInfo", typeof(VsViewInfo)).GetComponent<VsViewInfo>();
         }
      }
      return _instance;
    }
  }
}
