/*
 * Scene-wide manager for the face customizer. It holds the option JSON, the before/after faces and
 * nCurrentPart. Parts are 1 hair, 2 face color, 3 eye, 4 nose, 5 mouth (JSON key "rip"), 6 beard,
 * 7 face shape. PartClick sets the part and calls showUI to rebuild the option grid;
 * CustomFaceClick, RandomClick and ResetClick edit the right-hand face, and ConfirmClick sends it.
 */
using UnityEngine;

public class CustomMgr : MonoBehaviour
{
	private static CustomMgr _instance;

	public UnityEngine.TextAsset jsonData;

	public string strData = null;
	
	public UILabel label_before, label_after;
	public GameObject prefab_left_face, prefab_right_face, prefab_custom_face, grid_custom;
	public int nCurrentPart = 1;

	/// <summary>
	/// On first use, finds an existing CustomMgr in the scene or else creates a bare GameObject
	/// with one; a created one has no inspector references set.
	/// </summary>
	public static CustomMgr Instance
	{
		get 
		{
			if( !_instance )
			{
				_instance = FindObjectOfType(typeof(CustomMgr)) as CustomMgr;

				if( !_instance )
				{
					var obj = new GameObject( "CustomMgr" );
					_instance = obj.AddComponent(typeof(CustomMgr)) as CustomMgr;
				}
			}

			return _instance;
		}
	}

	/// <summary>
	/// Rebuilds the grid with one preview per JSON entry of the current part, from index 1 to
	/// count-1; a count of 5 for eye gives previews of eye 1 to 4. DestroyImmediate is used because
	/// Destroy waits for the end of the frame, so childCount would never drop and the while loop
	/// would not end.
	/// </summary>
	public void showUI()
	{
		// Custom Item 을 보여준다
		while( grid_custom.transform.childCount > 0 )
			DestroyImmediate( grid_custom.transform.GetChild(0).gameObject );
		// strJson 만드는 인스턴스는 한 번만 만든다.
		if( strData == null )
		{
			// Cached only once, but the loop below reads jsonData.text directly.
			strData = jsonData.text;

			Debug.Log (strData);
		}

		// A part outside 1–7 leaves the key empty.
		string strPart = string.Empty;
		
		if ( nCurrentPart == 1 )
			strPart = "hair";
		else if ( nCurrentPart == 2 )
			strPart = "face_color";
		else if ( nCurrentPart == 3 )
			strPart = "eye";
		else if ( nCurrentPart == 4 )
			strPart = "nose";
		else if ( nCurrentPart == 5 )
			strPart = "rip";
		else if ( nCurrentPart == 6 )
			strPart = "beard";
		else if ( nCurrentPart == 7 )
			strPart = "face_shape";
		
		for( int _index = 1; _index < GALLERIO.getJsonArrayCount(strPart, jsonData.text); _index++ )
		{
			GameObject item = NGUITools.AddChild( grid_custom, prefab_custom_face );			
			// Previews are drawn at 60% scale.
			item.transform.localScale = new Vector3( 0.6f, 0.6f, 1.0f );
			
			FaceMgr _face = item.GetComponent<FaceMgr>();			
			// Every part defaults to option 1, so previews differ only in the current part.
			PlayerInfo _info = new PlayerInfo();
			_info._face._hair = 1;
			_info._face._face = 1;
			_info._face._eye = 1;
			_info._face._nose = 1;
			_info._face._mouth = 1;
			_info._face._beard = 1;
			_info._face._faceShape = 1;

			// custom item 에 표시될 정보를 세팅한다.
			if ( nCurrentPart == 1 )
				_info._face._hair = _index;
			else if ( nCurrentPart == 2 )
				_info._face._face = _index;
			else if ( nCurrentPart == 3 )
				_info._face._eye = _index;
			else if ( nCurrentPart == 4 )
				_info._face._nose = _index;
			else if ( nCurrentPart == 5 )
				_info._face._mouth = _index;
			else if ( nCurrentPart == 6 )
				_info._face._beard = _index;
			else if ( nCurrentPart == 7 )
				_info._face._faceShape = _index;

			// 선택된 정보만 표시하기위해 전체 끔
			_face._hair.cachedGameObject.SetActive( false );
			_face._eye.cachedGameObject.SetActive( false );
			_face._nose.cachedGameObject.SetActive( false );
			_face._mouth.cachedGameObject.SetActive( false );
			_face._beard.cachedGameObject.SetActive( false );

			// 선택된 part 만 활성화
			if ( nCurrentPart == 1 )
				_face._hair.cachedGameObject.SetActive( true );
			else if ( nCurrentPart == 2 )
				_face._face.cachedGameObject.SetActive( true );
			else if ( nCurrentPart == 3 )
				_face._eye.cachedGameObject.SetActive( true );
			else if ( nCurrentPart == 4 )
				_face._nose.cachedGameObject.SetActive( true );
			else if ( nCurrentPart == 5 )
				_face._mouth.cachedGameObject.SetActive( true );
			else if ( nCurrentPart == 6 )
				_face._beard.cachedGameObject.SetActive( true );

			_face.faceDraw( _info );		
		}

		// Lays out the new children once all of them have been added.
		grid_custom.GetComponent<UIGrid> ().Reposition ();
	}
}
