// The scene's tutorial parts and small helpers: tapping the text shows it whole,
// TutorialDepth on the widgets the steps point at, the keyboard on the inputs, the FPS label, the
// blinking title font and the loading spinner. Built after the sections, whose objects it finds.
using System.Linq;
using UnityEngine;

public static partial class Scene
{
    static void Extras(GameObject root, PanelMgr panels, Tutorial tutorial)
    {
        Inspector.Set<TutorialSkipText>(t => t.label = tutorial.lb_text);
        Put<TutorialSkipText>(tutorial.spr_box.gameObject);
        Inspector.Set<TeamPlayerViewInfo>(v => Point(v.lb_name.gameObject, 17).bHand = false);
        GameObject menu = Find<MenuBtnClick>(root);
        foreach (int step in new[] { 10, 25, 29, 38 }) Point(menu, step);
        Point(Find<MainBtnClick>(root, b => b.panel == panels.p_team), 12);
        Point(Find<MainBtnClick>(root, b => b.panel == panels.p_league), 26);
        Point(Find<MainBtnClick>(root, b => b.panel == panels.p_market), 30);
        Point(Find<MainBtnClick>(root, b => b.panel == panels.p_scout), 39);
        Point(Find<TopMenuClick>(root, c => c.nMenuType == 1 && c.nLocation == 3), 16);
        Point(Find<FilterClick>(root), 32);
        Point(Find<ScoutSpecialClick>(root), 44);
        foreach (Component input in new Component[] { Find<LoginClick>(root).GetComponent<LoginClick>().lbId, Find<LoginClick>(root).GetComponent<LoginClick>().lbPw })
            Link(ref input.gameObject.AddComponent<keyboard>().panel, panels.p_login);
        LoginCreateClick create = Find<LoginCreateClick>(root).GetComponent<LoginCreateClick>();
        foreach (Component input in new Component[] { create.lbId, create.lbPw, create.lbPwCheck })
            Link(ref input.gameObject.AddComponent<keyboard>().panel, panels.p_login);
        LoginRegisterName naming = Find<LoginRegisterName>(root).GetComponent<LoginRegisterName>();
        foreach (Component input in new Component[] { naming.lb_name, naming.lb_team })
            Link(ref input.gameObject.AddComponent<keyboard>().panel, panels.p_name);
        Put<FPSDisplayScript>(root);
        Put<MyTweenRotation>(panels.p_loading, "spinner");
    }

    /// <summary>A TutorialDepth that raises the widget and points the hand at it during that step.</summary>
    static TutorialDepth Point(GameObject target, int step)
    {
        if (Engine.Existing<UIWidget>(target) == null) target.AddComponent<UISprite>();
        TutorialDepth depth = target.AddComponent<TutorialDepth>();
        depth.nTutoNumber = step;
        depth.bHand = true;
        return depth;
    }

    /// <summary>The object under root carrying the first T that matches, active or not.</summary>
    static GameObject Find<T>(GameObject root, System.Func<T, bool> match = null) where T : Component
    {
        return Engine.Walk(root, false).First(go => Engine.Components(go).OfType<T>().Any(c => match == null || match(c)));
    }
}
