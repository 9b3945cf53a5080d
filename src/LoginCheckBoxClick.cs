/*
 * Keeps the saveIDPW preference, 1 or 0, in step with a toggle. Awake copies the stored value onto
 * the checkbox, and click and activation events write it back.
 */
using UnityEngine;

public class LoginCheckBoxClick : MonoBehaviour{

	public UIToggle checkBox;
	
	bool bCheck;

	void Awake(){

		if( PlayerPrefs.GetInt( "saveIDPW" ) == 1 ){
			checkBox.isChecked = true;
			bCheck = true;
		}else{
			checkBox.isChecked = false;
			bCheck = false;
		}	

	}

	void OnClick(){
	
		if (!bCheck){
			PlayerPrefs.SetInt( "saveIDPW", 1 );
			bCheck = true;
		}else{
			PlayerPrefs.SetInt( "saveIDPW", 0 );
			bCheck = false;
		}

	}

	void OnActivate(bool isActive){

		if( isActive ){
			PlayerPrefs.SetInt( "saveIDPW", 1 );
		}else{
			PlayerPrefs.SetInt( "saveIDPW", 0 );
		}
	}
}
