/*
 * Switches from the player popup to the customization panel. It draws the selected player's face
 * on both the left and right previews and puts the player's name on the before and after labels.
 * CustomMgr.showUI runs only after that setup.
 */
using UnityEngine;

public class CustomClick : MonoBehaviour {

    void OnClick() {

        TeamMgr.Instance.panel_custom.SetActive(true);
        TeamMgr.Instance.panel_popup_player.SetActive(false);

        FaceMgr faceMgr_left = CustomMgr.Instance.prefab_left_face.GetComponent<FaceMgr>();
        faceMgr_left.faceDraw(TeamMgr.Instance._info);

        FaceMgr faceMgr_right = CustomMgr.Instance.prefab_right_face.GetComponent<FaceMgr>();
        faceMgr_right.faceDraw(TeamMgr.Instance._info);

        CustomMgr.Instance.label_before.text = TeamMgr.Instance._info._name;
        CustomMgr.Instance.label_after.text = TeamMgr.Instance._info._name;

        CustomMgr.Instance.showUI();
    }
}
