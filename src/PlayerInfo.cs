/*
 * Serializable player record holding profile, contract and condition values with nested stat, face
 * and record data. Its helpers turn numeric codes into display values: a grade bar width, a flag
 * sprite name, position names and icons, and whether the main position matches a given slot
 * number.
 */
using System;
using UnityEngine;

[Serializable()]
public class PlayerInfo
{
	
	public int _idx;
	public int _grade;
	public int _formation;
	public int _pos_main;
	public int _pos_sub;
	
	public int _age;
	public int _retire;
	public int _height;
	public int _weight;
	public int _contract;
	public int _condition;
	public int _fit;
	public int _money;
	public int _cash;
	
	public string _name = "선수";
	public string _team = "구단";
	public string _nation = string.Empty;
	public StatInfo _stat = new StatInfo ();
	public FaceInfo _face = new FaceInfo ();
	public RecordInfo _record = new RecordInfo ();
	
	/// <summary>
	/// [NonSerialized] keeps the scene object out of the serialized data.
	/// </summary>
	[NonSerialized]
	public GameObject _item;

	/// <summary>
	/// Divides the total of all stats by 21 with integer division and maps the result to 1 to 5
	/// steps of 18 units: a total of 900 gives 42, step 3, width 54.
	/// </summary>
	public int getGradeWidthSize ()
	{
		int nCost = 1;
		int nValue = _stat.getAllStat ();
		nValue /= 21;
		if (nValue <= 20) {
			nCost = 1;
		} else if (nValue <= 35) {
			nCost = 2;
		} else if (nValue <= 50) {
			nCost = 3;
		} else if (nValue <= 65) {
			nCost = 4;
		} else {
			nCost = 5;
		}
       
		return nCost * 18;
	}

	public int getPotential ()
	{
		return _grade;
	}

	/// <summary>
	/// Builds the sprite name from the lower-cased nation, e.g. KR becomes f_kr; an empty nation
	/// gives f_.
	/// </summary>
	public string getFlag ()
	{
		return "f_" + _nation.ToLower ();
	}
	
	/// <summary>
	/// Codes 1 to 12 map to position abbreviations; any other code gives an empty string.
	/// </summary>
	public string getPositionName (bool bMain)
	{
		int nPos = 0;
		string strPos = string.Empty;
		nPos = (bMain) ? _pos_main : _pos_sub;
       
		if (nPos == 1) {
			strPos = "GK";
		} else if (nPos == 2) {
			strPos = "DL";
		} else if (nPos == 3) {
			strPos = "DC";
		} else if (nPos == 4) {
			strPos = "DR";
		} else if (nPos == 5) {
			strPos = "DMC";
		} else if (nPos == 6) {
			strPos = "ML";
		} else if (nPos == 7) {
			strPos = "MC";
		} else if (nPos == 8) {
			strPos = "MR";
		} else if (nPos == 9) {
			strPos = "AML";
		} else if (nPos == 10) {
			strPos = "AMC";
		} else if (nPos == 11) {
			strPos = "AMR";
		} else if (nPos == 12) {
			strPos = "ST";
		} else {
			strPos = string.Empty;
		}
       
		return strPos;
	}
	
	/// <summary>
	/// Codes 2 to 4 are defenders and 5 to 11 midfielders; code 12 and any unknown code, including
	/// 0, fall through to the forward icon.
	/// </summary>
	public string getPositionSpriteName (bool bMain)
	{
		int nPos = (bMain) ? _pos_main : _pos_sub;
       
		if (nPos == 1) {
			return "icon_gk";
		} else if (nPos >= 2 && nPos <= 4) {
			return "icon_df";
		} else if (nPos >= 5 && nPos <= 11) {
			return "icon_mf";
		} else {
			return "icon_fw";
		}
	}
	
	/// <summary>
	/// Slot numbers run to 22 and differ from position codes: main 3 matches slots 3, 4 and 5, main
	/// 12 matches only slot 22, and an unknown main code matches nothing.
	/// </summary>
	public bool isPosMatching (int nPos)
	{
       
		if (_pos_main == 1 && nPos == 1)
			return true;
       
		if (_pos_main == 2) {
			if (nPos == 2 || nPos == 7) {
				return true;
			}
		}
       
		if (_pos_main == 3) {
			if (nPos == 3 || nPos == 4 || nPos == 5) {
				return true;
			}
		}
       
		if (_pos_main == 4) {
			if (nPos == 6 || nPos == 11) {
				return true;
			}
		}
       
		if (_pos_main == 5) {
			if (nPos == 8 || nPos == 9 || nPos == 10) {
				return true;
			}
		}
       
		if (_pos_main == 6 && nPos == 12) {
			return true;
		}
       
		if (_pos_main == 7) {
			if (nPos == 13 || nPos == 14 || nPos == 15) {
				return true;
			}
		}
		if (_pos_main == 8 && nPos == 16) {
			return true;
		}
       
		if (_pos_main == 9 && nPos == 17) {
			return true;
		}
       
		if (_pos_main == 10) {
			if (nPos == 18 || nPos == 19 || nPos == 20) {
				return true;
			}
		}
       
		if (_pos_main == 11 && nPos == 21) {
			return true;
		}
       
		if (_pos_main == 12 && nPos == 22) {
			return true;
		}
       
		return false;
	}
}
