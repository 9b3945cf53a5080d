/*
 * Picks a player in the formation screen list and stores it in FormationMgr._info for
 * FormationChange. It marks only this list item selected and shows the player in the right detail
 * view. When a selected slot holds a player, it compares abilities against that slot's formation
 * number.
 */
using UnityEngine;

public class FormationPlayerClick : MonoBehaviour
{
	public PlayerInfo _info;
	private FormationMgr fmgr;
	
	void OnClick ()
	{
		fmgr = FormationMgr.Instance;
		fmgr._info = _info;
		// 이전에 선택된 다른 포메이션 삭제
		// 현재 선택된 포메이션 표시
		FormationGridViewInfo _item = null;
		GameObject item;
		int i;
		int size = fmgr.panel_grid_player.transform.childCount;
		for( i=0; i<size; i++ )
		{
			item = fmgr.panel_grid_player.transform.GetChild(i).gameObject;
			_item = item.GetComponent<FormationGridViewInfo>();
			_item.draw(false);
		}
		// The clicked button's parent is the grid item, and it is remembered as table_player.
		fmgr.table_player = gameObject.transform.parent.gameObject;
		_item = fmgr.table_player.GetComponent<FormationGridViewInfo>();
		_item.draw(true);		
		
		// 상세화면 선수 정보 출력
		FormationDetailViewInfo _detail = fmgr.child_right.GetComponent<FormationDetailViewInfo>();
		_detail.draw( _info );

		if( fmgr.selectFormationInfo != null
			&& fmgr.selectFormationInfo._info != null )
		{
			fmgr.scrAbilityCompare.compareTotal( fmgr.selectFormationInfo._info._formation, _info );
		}
	}
}
