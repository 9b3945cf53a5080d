// The scene that the Unity player would load, standing in for the scene file and its inspector
// values (DESIGN.md rule 2): the root managers, the panels PanelMgr names with the components each
// holds, each on a child named after its class, the TextAssets, and the links between fields that
// name one shared object. Rule 1 makes the rest. The tests load this same scene.
using System;
using System.IO;
using UnityEngine;

public static class Scene
{
    static readonly string[] languages = { "한국어", "English", "日本語", "Português", "Español", "Français", "Deutsch" };

    public static GameObject Load()
    {
        Engine.Reset();
        GameObject root = new GameObject("UI Root");
        root.SetActive(false);

        Put<SoundManager>(root);
        Put<Localization>(root).languages = Array.ConvertAll(languages, l => Data("Localization/" + l + ".txt"));
        DataMgr data = Put<DataMgr>(root);
        data.teamColor = Data("TeamColor.txt");
        data.tutorial = Array.ConvertAll(languages, l => Data("Tutorial.txt"));

        Inspector.Set<PanelMgr>(pm =>
        {
            pm.p_current = pm.p_main;
            pm.lb_toast = Put<UILabel>(pm.p_toast, "lb_toast");
            pm.p_loading.AddComponent<Loading>();
            pm.p_loading.SetActive(false);
            Put<VersionUpdate>(pm.p_version);
            pm.p_version.SetActive(false);
            pm.empty_space.AddComponent<EmptySpace>();
            pm.p_slidemenu.transform.localPosition = new Vector3(-240, 0, 0);
        });
        PanelMgr panels = Put<PanelMgr>(root);

        Inspector.Set<Tutorial>(t =>
        {
            t.panel_tutorial.SetActive(false);
            foreach (Component c in new Component[] { t.spr_hand, t.spr_box, t.lb_text, t.btn_next })
                c.transform.parent = t.panel_tutorial.transform;
            t.popup.transform.parent = t.panel_tutorial.transform;
            t.lb_text.gameObject.AddComponent<TypeWriter>();
            t.btn_next.gameObject.AddComponent<TutorialNext>();
        });
        Tutorial tutorial = Put<Tutorial>(root);

        Inspector.Set<UIUpdate>(u =>
        {
            u.lb_money = Put<UILabel>(panels.p_top_menu, "lb_money");
            u.lb_cash = Put<UILabel>(panels.p_top_menu, "lb_cash");
            u.lb_name = Put<UILabel>(panels.p_top_menu, "lb_name");
            u.lb_team = Put<UILabel>(panels.p_top_menu, "lb_team");
            u.newsExist = Put<UISprite>(panels.p_top_menu, "newsExist");
            u.newsWarning = Put<UISprite>(panels.p_top_menu, "newsWarning");
        });
        Put<UIUpdate>(root);

        Inspector.Set<AppDelegate>(a => a.Timerlabel = Put<UILabel>(panels.p_slidemenu, "Timerlabel"));
        Put<AppDelegate>(root);

        root.SetActive(true);
        return root;
    }

    /// <summary>A new child of parent, named after the component's class unless a name is given, carrying it.</summary>
    static T Put<T>(GameObject parent, string name = null) where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    static TextAsset Data(string file)
    {
        return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", file))) { name = Path.GetFileNameWithoutExtension(file) };
    }
}
