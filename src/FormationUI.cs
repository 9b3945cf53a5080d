/*
 * Lays out a formation screen. Awake appends each formation name from the JSON asset to the
 * formation manager. Given a formation idx, showFormation reads that row's per-line counts (d, dm,
 * m, am, f), gives every slot in fmgr.arrFormationList a line, a column, a row and a position
 * code, then calls showMatchingPlayer. That method pairs slots with players from
 * fmgr.arrPlayerTempList. All state is shared through FormationMgr, so only slots and players
 * already in those lists are handled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FormationUI : MonoBehaviour {
	/// <summary>
	/// Read in Awake, so it must be assigned before this object wakes.
	/// </summary>
	public TextAsset jsonData;
	public string strData;
	AppDelegate app;
	FormationMgr fmgr;
	
	public UILabel lb_formation;

	void Awake () {
		app = AppDelegate.Instance;
		fmgr = FormationMgr.Instance;
		strData = jsonData.text;
		
		for(int i = 0; i < GALLERIO.getJsonArrayCount("formation", strData); ++i)
		{
			fmgr.listFormation.Add(GALLERIO.getJsonArrayStr("value", i));
		}
	}
	
	/// <summary>
	/// Everything up to the final yield runs in the frame the coroutine starts; the 0.1 second wait
	/// only delays its completion.
	/// </summary>
	public IEnumerator showFormation(int tempFormation) {
		fmgr.bSelect = false;
		fmgr.selectFormationInfo = null;		
		//포메이션 ID의 각 포지션 별 선수수 출력
		int d = 0;	//디펜드 총 인원
		int dm = 0;
		int m = 0;
		int am = 0;
		int f = 0;
		
		// If several rows share the idx, the last one wins. If none matches, the label and
		// nTempFormationIdx keep their old values and every count stays 0, so the next loop
		// changes no slot's line.
		for(int i = 0; i < GALLERIO.getJsonArrayCount("formation", strData); ++i)
		{
			int formationidx = GALLERIO.getJsonArrayInt("idx", i);
			
			if (formationidx == tempFormation) {
				lb_formation.text = GALLERIO.getJsonArrayStr("value", i);
				fmgr.nTempFormationIdx = formationidx;
				d = GALLERIO.getJsonArrayInt("d", i);
				dm = GALLERIO.getJsonArrayInt("dm", i);
				m = GALLERIO.getJsonArrayInt("m", i);
				am = GALLERIO.getJsonArrayInt("am", i);
				f = GALLERIO.getJsonArrayInt("f", i);
			}
		}
		
		// Slot 1 stands apart; the following runs of slots get line codes 5 down to 1 in the order
		// d, dm, m, am, f. With d 4, dm 0, m 4, am 0, f 2: idx 2–5 get 5, idx 6–9 get 3 (the dm
		// range 6..5 is empty), and idx 10–11 get 1. Slots past the total keep their previous
		// _location.
		for (int i=0; i<fmgr.arrFormationList.Count; i++) {
			FormationInfo info = fmgr.arrFormationList[i];
			
			if (info._idx == 1) {
				continue;
			}
			
			if (info._idx <= 1+d) {
				info._location = 5;
			}
			else if (info._idx <= 1+d+dm) {
				info._location = 4;
			}
			else if (info._idx <= 1+d+dm+m) {
				info._location = 3;
			}
			else if (info._idx <= 1+d+dm+m+am) {
				info._location = 2;
			}
			else if (info._idx <= 1+d+dm+m+am+f) {
				info._location = 1;
			}
		}
		
		// Line code 5 uses xPoint[0] and code 1 uses xPoint[4]. Both y tables run from 190 down to
		// 10, five rows 45 apart or four rows 60 apart, so a line of three takes the middle three
		// rows of yPoint3.
		int[] xPoint = new int[5] {-120, -50, 20, 90, 160};	//x좌표 변수 input : 3,4,5,6,7
		int[] yPoint3 = new int[5] {190,145,100,55,10};	//y좌표 변수 input : 3,4,5
		int[] yPoint4 = new int[4] {190,130,70,10};	//y좌표 변수 input : 6
		
		for (int i=0; i<fmgr.arrFormationList.Count; i++) {
			FormationInfo info = fmgr.arrFormationList[i];
			
			if (info._idx == 1) {
				info._position = 1;
				continue;
			}
			
			// vec starts from the current position, so a slot that no branch handles is written
			// back unchanged.
			Vector3 vec = info._item.transform.localPosition;
			
			// A back line of four fills yPoint4 top to bottom. Its outer slots get codes 2 and 6,
			// and the inner two use their idx (3, 4) as code.
			if (info._location == 5 && d == 4) {
				vec.x = xPoint[0];	//LeftMat
				if (info._idx == 2) {
					vec.y = yPoint4[0];
				}
				else if (info._idx == 3) {
					vec.y = yPoint4[1];
				}
				else if (info._idx == 4) {
					vec.y = yPoint4[2];
				}
				else if (info._idx == 5) {
					vec.y = yPoint4[3];
				}
				
				if (info._idx == 2) {
					info._position = 2;
				}
				else if (info._idx == 5) {
					info._position = 6;
				}
				else {
					info._position = info._idx;
				}
			}
			else if (info._location == 5 && (d == 3 || d==5)) {
				vec.x = xPoint[0];	//LeftMat
				if (d == 3) {
					if (info._idx == 2) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 3) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 4) {
						vec.y = yPoint3[3];
					}
					
					info._position = 3;
				}
				else if (d == 5) {
					if (info._idx == 2) {
						vec.y = yPoint3[0];
					}
					else if (info._idx == 3) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 4) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 5) {
						vec.y = yPoint3[3];
					}
					else if (info._idx == 6) {
						vec.y = yPoint3[4];
					}
					
					info._position = info._idx;
				}
			}
			else if (info._location == 4 && (dm == 1 || dm == 2)) {
				vec.x = xPoint[1];	//CenterMat
				if (dm == 1) {
					if (info._idx == 1+d+dm) {
						vec.y = yPoint3[2];
					}
				}
				else if (dm == 2) {
					if (info._idx == 1+d+dm-1) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm) {
						vec.y = yPoint4[2];
					}
				}
				
				info._position = 9;
			}
			else if (info._location == 3 && (m == 2 || m == 3 || m == 4 || m == 5)) {
				vec.x = xPoint[2];	//MiddleMat
				if (m == 2) {
					if (lb_formation.text.Equals("4-4-2-D")) {//main UI Mid
						if (info._idx == 1+d+dm+m-1) {
							vec.y = yPoint3[0];
						}
						else if (info._idx == 1+d+dm+m) {
							vec.y = yPoint3[4];
						}
						
						if (info._idx == 1+d+dm+m-1) {
							info._position = 12;
						}
						else {
							info._position = 16;
						}
					}
					else {
						if (info._idx == 1+d+dm+m-1) {
							vec.y = yPoint4[1];
						}
						else if (info._idx == 1+d+dm+m) {
							vec.y = yPoint4[2];
						}
						
						info._position = 14;
					}
				}
				else if (m == 3) {
					if (info._idx == 1+d+dm+m-2) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m-1) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m) {
						vec.y = yPoint3[3];
					}
					
					info._position = 14;
				}
				else if (m == 4) {
					if (info._idx == 1+d+dm+m-3) {
						vec.y = yPoint4[0];
					}
					else if (info._idx == 1+d+dm+m-2) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm+m-1) {
						vec.y = yPoint4[2];
					}
					else if (info._idx == 1+d+dm+m) {
						vec.y = yPoint4[3];
					}
					
					if (info._idx == 1+d+dm+m-3) {
						info._position = 12;
					}
					else if (info._idx == 1+d+dm+m) {
						info._position = 16;
					}
					else {
						info._position = 14;
					}
				}
				else if (m == 5) {
					if (info._idx == 1+d+dm+m-4) {
						vec.y = yPoint3[0];
					}
					else if (info._idx == 1+d+dm+m-3) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m-2) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m-1) {
						vec.y = yPoint3[3];
					}
					else if (info._idx == 1+d+dm+m) {
						vec.y = yPoint3[4];
					}
					
					if (info._idx == 1+d+dm+m-4) {
						info._position = 12;
					}
					else if (info._idx == 1+d+dm+m) {
						info._position = 16;
					}
					else {
						info._position = 14;
					}
				}
			}
			else if (info._location == 2 && (am == 1 || am == 2 || am == 3 || am == 4 || am == 5)) {
				vec.x = xPoint[3];	//MiddleMat
				if (am == 1) {
					if (info._idx == 1+d+dm+m+am) {
						vec.y = yPoint3[2];
					}
					info._position = 19;
				}
				else if (am == 2) {
					if (info._idx == 1+d+dm+m+am-1) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm+m+am) {
						vec.y = yPoint4[2];
					}
					info._position = 19;
				}
				else if (am == 3) {
					if (info._idx == 1+d+dm+m+am-2) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m+am-1) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m+am) {
						vec.y = yPoint3[3];
					}
					info._position = 19;
				}
				else if (am == 4) {
					if (info._idx == 1+d+dm+m+am-3) {
						vec.y = yPoint4[0];
					}
					else if (info._idx == 1+d+dm+m+am-2) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm+m+am-1) {
						vec.y = yPoint4[2];
					}
					else if (info._idx == 1+d+dm+m+am) {
						vec.y = yPoint4[3];
					}
					
					if (info._idx == 1+d+dm+m+am-3) {
						info._position = 17;
					}
					else if (info._idx == 1+d+dm+m+am) {
						info._position = 21;
					}
					else {
						info._position = 19;
					}
				}
				else if (am == 5) {
					if (info._idx == 1+d+dm+m+am-4) {
						vec.y = yPoint3[0];
					}
					else if (info._idx == 1+d+dm+m+am-3) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m+am-2) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m+am-1) {
						vec.y = yPoint3[3];
					}
					else if (info._idx == 1+d+dm+m+am) {
						vec.y = yPoint3[4];
					}
					
					if (info._idx == 1+d+dm+m+am-4) {
						info._position = 17;
					}
					else if (info._idx == 1+d+dm+m+am) {
						info._position = 21;
					}
					else {
						info._position = 19;
					}
				}
			}
			else if (info._location == 1 && (f == 1 || f == 2 || f == 3 || f == 4 || f == 5)) {
				vec.x = xPoint[4];	//RightMat
				if (f == 1) {
					if (info._idx == 1+d+dm+m+am+f) {
						vec.y = yPoint3[2];
					}
				}
				else if (f == 2) {
					if (info._idx == 1+d+dm+m+am+f-1) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm+m+am+f) {
						vec.y = yPoint4[2];
					}
				}
				else if (f == 3) {
					if (info._idx == 1+d+dm+m+am+f-2) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m+am+f-1) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m+am+f) {
						vec.y = yPoint3[3];
					}
				}
				else if (f == 4) {
					if (info._idx == 1+d+dm+m+am+f-3) {
						vec.y = yPoint4[0];
					}
					else if (info._idx == 1+d+dm+m+am+f-2) {
						vec.y = yPoint4[1];
					}
					else if (info._idx == 1+d+dm+m+am+f-1) {
						vec.y = yPoint4[2];
					}
					else if (info._idx == 1+d+dm+m+am+f) {
						vec.y = yPoint4[3];
					}
				}
				else if (f == 5) {
					if (info._idx == 1+d+dm+m+am+f-4) {
						vec.y = yPoint3[0];
					}
					else if (info._idx == 1+d+dm+m+am+f-3) {
						vec.y = yPoint3[1];
					}
					else if (info._idx == 1+d+dm+m+am+f-2) {
						vec.y = yPoint3[2];
					}
					else if (info._idx == 1+d+dm+m+am+f-1) {
						vec.y = yPoint3[3];
					}
					else if (info._idx == 1+d+dm+m+am+f) {
						vec.y = yPoint3[4];
					}
				}
				info._position = 22;
			}
			
			info._item.transform.localPosition = vec;
		}
		
		// Matching runs only after every slot has its position code, because the suit check reads
		// _position.
		showMatchingPlayer();
		
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Each slot scans all temp players and takes the one whose _formation equals its _idx; with
	/// several, the last scanned wins. Slots with no match keep their previous _info, sprite and
	/// label.
	/// </summary>
	public void showMatchingPlayer() {
		for (int i=0; i<fmgr.arrFormationList.Count; i++) {
			FormationInfo info = fmgr.arrFormationList[i];
			
			for (int j=0; j<fmgr.arrPlayerTempList.Count; j++) {
				PlayerInfo pInfo = fmgr.arrPlayerTempList[j];
				
				if (info._idx == pInfo._formation) {
					info._info = pInfo;
				 	
					UISprite spr = info._item.GetComponentInChildren<UISprite>();
					if (!pInfo.isPosMatching(info._position)) {
						spr.spriteName = "stone_no";
					}
					else {
						spr.spriteName = "stone_g";
					}
					
					UILabel lb = info._item.GetComponentInChildren<UILabel>();
					lb.text = info._info._name;
				}
			}
		}
	}
}
