/*
 * Starts an in-app purchase through a static Java method and reports the result back as an int.
 * inAppPurchase stores the callback and calls JniInAppPurchase with the bill code and fixed app
 * settings. resultPurchase receives the result string, parses it and invokes that callback.
 */
using UnityEngine;

public class JWBillingBrg : MonoBehaviour
{
	AndroidJavaClass java;

	private static JWBillingBrg _instance;
	private m_ResultCB m_resultCB;

	public string strLog = "test";

	public static JWBillingBrg GetInstance(){
		if (_instance == null) {
			GameObject go = new GameObject ("JWBillingBrg");
			_instance = go.AddComponent<JWBillingBrg> ();
		}
		return _instance;
	}

	void Awake(){
		java = new AndroidJavaClass ("com.evredor.lib.JWBilling"); 
	}

	void Start()
	{
	}

	public void inAppPurchase(string strBillCode, m_ResultCB rcb){
		m_resultCB = null;
		
		if( rcb != null ){
			m_resultCB = rcb;
		}

		int m_gameVersion = 1;
		int m_marketNumber = 5;
		string m_publicKey = "LICENSE_PUBLIC_KEY_PLACEHOLDER";
	
		string appID = string.Empty;

		// m_marketNumber is fixed at 5, so appID always comes from the last branch.
		if( m_marketNumber == 1 ){
			appID = "SKT_APP_ID_PLACEHOLDER";
		}else if( m_marketNumber == 2 ){
			appID = "KT_APP_ID_PLACEHOLDER";
		}else if( m_marketNumber == 3 ){
			appID = "LGT_APP_ID_PLACEHOLDER";
		}else if( m_marketNumber == 5 ){
			appID = "NAVER_APP_ID_PLACEHOLDER";
		}
	
		string iapKey = "IAP_KEY_PLACEHOLDER";
		int mode = 0;

		java.CallStatic("JniInAppPurchase",
		                strBillCode, appID, m_publicKey, m_marketNumber, m_gameVersion, iapKey, mode	);
	}


	public void resultPurchase(string strResult){
		// A non-numeric string throws here.
		int result = int.Parse(strResult);
		m_resultCB(result);
	}
}
