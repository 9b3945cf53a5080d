/*
 * Fills the attached label with the agreement text the first time the object is enabled, then
 * destroys the text asset. bExist stops later enables from reading the destroyed asset.
 */
using UnityEngine;

public class agreement : MonoBehaviour {
    public TextAsset agree;
    bool bExist;

    void OnEnable()
    {
        if (bExist == true)
            return;

        UILabel lb = GetComponent<UILabel>();
        lb.text = agree.text;
        bExist = true;

        DestroyObject(agree);
    }
}
