/*
 * Sends the version request the first time this object is enabled; bShow keeps later enables from
 * sending again.
 */
using UnityEngine;

public class VersionCheck : MonoBehaviour {

    private bool bShow = false;

    private void OnEnable() {

        if (bShow) return;
        bShow = true;

        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_VERSION);
        app.send(Def.CMD_VERSION, null, true);

    }
}
