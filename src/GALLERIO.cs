/*
 * Sends encrypted requests to a game server and reads values out of deserialized JSON. send stores
 * an optional return callback and starts a coroutine. The coroutine serializes the Hashtable to
 * JSON, AES-encrypts it and posts it as one form field. It then passes the decrypted reply and
 * that return callback to the response callback registered with setCallBack. The static JSON
 * helpers share one list: setJsonArray or getJsonArrayCount loads an array, and the getJsonArray
 * readers index into it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GALLERIO : MonoBehaviour {
	
	private static GALLERIO _instance;
	
	private m_ReturnCB m_returnCB;
	private m_ResponseCB m_responseCB;
	private m_HttpErrorCB m_errorCB;
	
	private static IList listDic;
	
	void Awake(){
		_instance = this;
		DontDestroyOnLoad (this);  
	}
	
	public static GALLERIO Instance{
		get{
			// Each get searches the scene again and overwrites _instance, and creates a new
			// GameObject when none is found.
			_instance = FindObjectOfType(typeof(GALLERIO)) as GALLERIO;
			if(_instance == null){
				_instance = new GameObject ("GALLERIO", typeof (GALLERIO)).GetComponent<GALLERIO> ();
			}
			return _instance;
		}
	}
	
	public void setCallBack(m_ResponseCB rcb, m_HttpErrorCB hecb){
		m_responseCB = rcb;
		m_errorCB = hecb;
	}

	IEnumerator StartRequest(Hashtable hash) {

		string data = MiniJSON.Json.Serialize (hash);
		
		data = JWAES256Cipher.AES_encrypt (data);

		WWWForm form = new WWWForm();
		form.AddField("jparmE", data);

		string url = "http://game.example/GAME/FOOTBALL/jwps.jsp";

		WWW www = new WWW(url, form);
		yield return www;
		
		// A non-null but empty error string calls neither callback.
		if (www.error!= null) {
			if (www.error.Length > 0){
				m_errorCB ();
			}
		}
		else {
			string receive = www.text;

			receive = JWAES256Cipher.AES_decrypt(receive);

			m_responseCB (receive, m_returnCB);
		}
	}
	
	public void send(Hashtable data, m_ReturnCB rtcb = null) {
		// Cleared first so that a call without rtcb does not reuse the previous request's
		// callback.
		m_returnCB = null;
		
		if (rtcb!= null) {
			m_returnCB = rtcb;
		}
		
		StartCoroutine(StartRequest(data));
	}
	
	public static int getJsonInt(string param, string data){
		
		var N = MiniJSON.Json.Deserialize (data) as IDictionary;
		// A missing key or a value that is not an integer makes this throw.
		int result = int.Parse(N [param].ToString ());
		return result;
	}
	
	public static string getJsonStr(string param, string data){

		var N = MiniJSON.Json.Deserialize (data) as IDictionary;
		string result = N [param].ToString ();
		return result;
	}
	
	public static int getJsonArrayCount( string param, string data){
		var N = MiniJSON.Json.Deserialize (data) as IDictionary;
		listDic = N [param] as IList;
		return listDic.Count;
	}
	
	public static int getJsonArrayInt(string param, int i){
		var dic = listDic [i] as IDictionary;
		int result = int.Parse(dic [param].ToString ());
		return result;
	}
	
	public static string getJsonArrayStr(string param, int i){
		var dic = listDic [i] as IDictionary;
		string result = dic [param].ToString ();
		return result;
	}
	
	public static bool getJsonArrayBool(string param, int i){
		var dic = listDic [i] as IDictionary;
		bool result = bool.Parse(dic [param].ToString ());
		return result;
	}
	
	public static void setJsonArray(string param, string data){
		var N = MiniJSON.Json.Deserialize (data) as IDictionary;
		listDic = N [param] as IList;
		//listDic set
	}
	
}
