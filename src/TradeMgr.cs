using UnityEngine;

public class TradeMgr : MonoBehaviour {
	private static TradeMgr _instance;
	
	public int nFilterPos;
	public int nFilterAge;
	public int nFilterDay;
	public int nFilterPrice;
	
	public bool bTradeIn = true;
	
	public int nFilterPage = 1;
	public bool bFilterOrder = true;	// true 오름차순, false 내림차순
	public int nFilterTerms = 1; // 1 선수명 순서 , 2 나이순서 , 3 남은 계약일순서, 
	
	void Awake () {
		_instance = this;
	}
	
	public static TradeMgr Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(TradeMgr)) as TradeMgr;
                // If it is still null, create a new instance
                if (_instance == null) {
                    GameObject obj = new GameObject("TradeMgr");
                    _instance = obj.AddComponent(typeof(TradeMgr)) as TradeMgr;
                }
            }
            return _instance;
        }
    }
}
