/*
 * Wraps device services for the game. The identifier, phone number and push key come from static
 * methods on a Java class, while device model, vibration and URL opening use Unity APIs directly.
 * The Java class handle is created in Awake, so methods that call java need the component to have
 * awoken first. GetInstance ensures this by adding the component to a new GameObject.
 * getiOSDeviceName only maps strings and makes no platform call.
 */
using UnityEngine;

public class JWNetworkBrg : MonoBehaviour
{
	AndroidJavaClass java;
	private static JWNetworkBrg _instance;

	private bool bPush = false;
	
	public string strLog = "test";

	/// <summary>
	/// Creates the single instance lazily on first call. A component already placed in the scene is
	/// not picked up, since Awake here never sets _instance.
	/// </summary>
	public static JWNetworkBrg GetInstance(){
		if (_instance == null) {
			GameObject go = new GameObject ("JWNetworkBrg");
			_instance = go.AddComponent<JWNetworkBrg> ();
		}
		return _instance;
	}

	void Awake(){
		java = new AndroidJavaClass ("com.evredor.lib.JWNetwork"); 
	}

	void Start(){
	}

	public int getIdentifier(){
		// Passes the fixed argument 5 to the Java side and returns its int unchanged.
		int result = java.CallStatic<int> ("JniGetIdentifier", 5);

		return result;
	}

	public string getPhoneNum(){
		string resultData = java.CallStatic<string> ("JniGetPhoneNum");

		return resultData;
	}

	public string getDeviceName(){
		// Read from SystemInfo, so no Java call is involved and it works even before java is set.
		return SystemInfo.deviceModel;
	}

	public string getDevicePushKey(){
		string resultData = java.CallStatic<string> ("JniGetGcmKey");

		return resultData;
	}

	public void getVibrate(){
		Handheld.Vibrate ();
	}

	public void showToast(string str){
		java.CallStatic ("ShowToast", str);
	}
	
	public void openUrl(string strUrl){
		Application.OpenURL (strUrl);
	}

	public void openKakao(string strUrl, string title, string msg){
			java.CallStatic("JniKakaoRun", strUrl, title , msg);
	}

	/// <summary>
	/// Maps a hardware model string to a display name by exact, case-sensitive match. Several
	/// models share a name; for example, iPhone3,1 through iPhone3,3 all give iPhone4. Anything
	/// unlisted, including an empty string, returns others, and a null argument throws on Equals.
	/// </summary>
	public string getiOSDeviceName(string machine){
		string strDataMachine = "others";
		
		if(machine.Equals("iPhone1,1")){		//1G
			strDataMachine = "iPhone1G";
		}else if(machine.Equals("iPhone1,2")){	//3G
			strDataMachine = "iPhone3G";
		}else if(machine.Equals("iPhone2,1")){	//3GS
			strDataMachine = "iPhone3GS";
		}else if(machine.Equals("iPhone3,1")){	//4
			strDataMachine = "iPhone4";
		}else if(machine.Equals("iPhone3,2")){	//4
			strDataMachine = "iPhone4";
		}else if(machine.Equals("iPhone3,3")){	//4
			strDataMachine = "iPhone4";
		}else if(machine.Equals("iPhone4,1")){	//4S
			strDataMachine = "iPhone4S";
		}else if(machine.Equals("iPhone5,7")){	//5
			strDataMachine = "iPhone5";
		}else if(machine.Equals("iPod1,1")){		//1G
			strDataMachine = "iPod 1G";
		}else if(machine.Equals("iPod2,1")){		//2G
			strDataMachine = "iPod 2G";
		}else if(machine.Equals("iPod3,1")){		//3G
			strDataMachine = "iPod 3G";
		}else if(machine.Equals("iPod4,1")){		//4G
			strDataMachine = "iPod 4G";
		}else if(machine.Equals("iPod5,1")){		//5G
			strDataMachine = "iPod 5G";
		}else if(machine.Equals("iPad1,5")){		//1G
			strDataMachine = "iPad";
		}else if(machine.Equals("iPad2,1")){		//2 Wifi
			strDataMachine = "iPad2";
		}else if(machine.Equals("iPad2,2")){		//2 GSM
			strDataMachine = "iPad2";
		}else if(machine.Equals("iPad2,3")){		//2 CDMA
			strDataMachine = "iPad2";
		}else if(machine.Equals("iPad2,4")){		//2 Wifi Rev A
			strDataMachine = "iPad2";
		}else if(machine.Equals("iPad2,5")){		//mini 1G Wifi
			strDataMachine = "iPad_MINI";
		}else if(machine.Equals("iPad2,6")){		//mini 1G GSM
			strDataMachine = "iPad_MINI";
		}else if(machine.Equals("iPad2,7")){		//mini 1G GSM+CDMA
			strDataMachine = "iPad_MINI";
		}else if(machine.Equals("iPad3,1")){		//3 Wifi
			strDataMachine = "iPad3";
		}else if(machine.Equals("iPad3,2")){		//3 GSM+CDMA
			strDataMachine = "iPad3";
		}else if(machine.Equals("iPad3,3")){		//3 GSM
			strDataMachine = "iPad3";
		}else if(machine.Equals("iPad3,4")){		//4 Wifi
			strDataMachine = "iPad4";
		}else if(machine.Equals("iPad3,5")){		//4 GSM
			strDataMachine = "iPad4";
		}else if(machine.Equals("iPad3,6")){		//4 GSM+CDMA
			strDataMachine = "iPad4";
		}
		
		return strDataMachine;
	}
	
	public void setiOSPushNotification(){

	}

	// Update is called once per frame
	public void Update () {
	}
}
