// The scene that the Unity player would load, standing in for the scene file and its inspector
// values: the root managers, the panels PanelMgr names with the components each holds, each on a
// child named after its class, the TextAssets, and the links between fields that name one shared
// object. The engine stand-in fills the other null fields with new children. Each section's panel
// is built in its own file (Scene*.cs). The tests load this same scene.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static partial class Scene
{
    static readonly string[] languages = { "한국어", "English", "日本語", "Português", "Español", "Français", "Deutsch" };
    static readonly Dictionary<string, TextAsset> assets = new Dictionary<string, TextAsset>();

    public static GameObject Load()
    {
        Engine.Reset();
        assets.Clear();
        GameObject root = new GameObject("UI Root");
        root.SetActive(false);

        Put<SoundManager>(root);
        Put<Localization>(root).languages = Array.ConvertAll(languages, l => Data("Localization/" + l + ".txt"));
        DataMgr data = Put<DataMgr>(root);
        data.teamColor = Data("TeamColor.txt");
        data.tutorial = Array.ConvertAll(languages, l => Data("Tutorial/" + l + ".txt"));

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
            foreach (Component c in new Component[] { t.spr_hand, t.spr_box, t.btn_next })
                c.transform.parent = t.panel_tutorial.transform;
            t.lb_text.transform.parent = t.spr_box.transform;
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

        Inspector.Set<FaceMgr>(f => f.jsonData = Data("Face.txt"));
        Inspector.Set<ProfileViewInfo>(p => Put<UILabel>(Put<UIPanel>(p.gameObject, "Panel_top").gameObject, "11_Label_contract2"));
        Title(root, panels, tutorial);
        Name(panels.p_name);
        Menu(panels);
        News(panels.p_main);
        TeamHistoryViewInfo profile = TeamProfile(root);
        Team(panels, profile);
        League(panels);
        Match(root);
        Shop(panels);
        Scout(panels);
        Market(panels);
        Rank(panels, profile);
        Extras(root, panels, tutorial);

        root.SetActive(true);
        return root;
    }

    /// <summary>The title that blinks until touched, then the version check, the first-run language panel and the login panel.</summary>
    static void Title(GameObject root, PanelMgr panels, Tutorial tutorial)
    {
        Inspector.Set<TouchTouch>(t => t.obj_Login.SetActive(false));
        TouchTouch title = Put<TouchTouch>(root, "Title");
        UILabel touch = Put<UILabel>(title.gameObject, "lb_touch");
        touch.text = "TOUCH";
        touch.gameObject.AddComponent<fontSetting>();
        GameObject login = title.obj_Login;
        login.transform.parent = root.transform;
        Put<VersionCheck>(login);
        Inspector.Set<LanguageMgr>(m => { m.panel_login = panels.p_login; m.panel_tuto = tutorial.panel_tutorial; });
        GameObject lang = Put<LanguageMgr>(login).panel_lang;
        Put<LanguageSelect>(lang);
        Inspector.Set<LanguageClick>(c => { c.panel_lang = lang; c.panel_login = panels.p_login; c.panel_tuto = tutorial.panel_tutorial; });
        Put<LanguageClick>(lang);
        panels.p_login.transform.parent = login.transform;

        GameObject view = Obj(panels.p_login, "object_login", true), join = Obj(panels.p_login, "object_join", false);
        Put<LoginClick>(view);
        Put<UIToggle>(view, "LoginCheckBoxClick").gameObject.AddComponent<LoginCheckBoxClick>();
        Inspector.Set<LoginJoinClick>(c => { c.object_login = view; c.object_join = join; });
        Put<LoginJoinClick>(view);
        Inspector.Set<LoginBackClick>(c => { c.object_login = view; c.object_join = join; });
        Put<LoginBackClick>(join);
        Inspector.Set<TermClick>(t =>
        {
            t.Popup_Term.AddComponent<agreement>().agree = Data("Terms.txt");
            Close(t.Popup_Term);
            t.Popup_Term.SetActive(false);
        });
        Inspector.Set<LoginCreateClick>(c => c.chkBox.gameObject.AddComponent<TermClick>());
        Put<LoginCreateClick>(join);
    }

    /// <summary>Naming the manager and the team, with the team colour grid.</summary>
    static void Name(GameObject panel)
    {
        Put<LoginRegisterName>(panel);
        GameObject grid = Obj(panel, "TeamColorGrid", false);
        UISprite chosen = Put<UISprite>(panel, "spr_select_color");
        chosen.gameObject.SetActive(false);
        Inspector.Set<TeamColorGrid>(g =>
        {
            g.panel_grid = grid;
            g.spr_select_color = chosen;
            g.prefab_teamcolor.AddComponent<TeamColorViewInfo>();
            g.prefab_teamcolor.AddComponent<TeamColorSelect>();
            g.prefab_teamcolor.SetActive(false);
        });
        grid.AddComponent<TeamColorGrid>();
        Inspector.Set<TeamColorClick>(c => c.panel_grid = grid);
        Put<TeamColorClick>(panel);
    }

    /// <summary>The top bar's menu button and the slide menu: a button for each section, Home, and the empty space that closes it.</summary>
    static void Menu(PanelMgr panels)
    {
        Put<MenuBtnClick>(panels.p_top_menu);
        Put<HomeBtnClick>(panels.p_slidemenu, "btn_home");
        foreach (GameObject p in new[] { panels.p_team, panels.p_league, panels.p_market, panels.p_shop, panels.p_scout, panels.p_rank, panels.p_vs })
        {
            Link(ref Put<MainBtnClick>(panels.p_slidemenu, "btn_" + p.name.Substring(2)).panel, p);
        }
    }

    /// <summary>The news list on the main panel, its row prefab, and the four content views with their buttons.</summary>
    static void News(GameObject main)
    {
        Inspector.Set<NewsViewInfo>(v => v.btn_select.gameObject.AddComponent<NewsRead>());
        Inspector.Set<NewsManager>(m => m.prefab_NewsItem.AddComponent<NewsViewInfo>().gameObject.SetActive(false));
        GameObject list = Put<UIPanel>(main, "Panel_news_list").gameObject;
        Put<UITable>(list, "NewsManager").gameObject.AddComponent<NewsManager>();
        Inspector.Set<NewsItem>(n =>
        {
            foreach (GameObject view in new[] { n.item_content_read, n.item_content_gift, n.item_content_trade, n.item_content_match })
                view.SetActive(false);
            n.item_content_read.AddComponent<NewsContentViewInfo>().btn_read.gameObject.AddComponent<ContentReadClick>();
            n.item_content_gift.AddComponent<NewsContentViewInfo>().btn_read.gameObject.AddComponent<ContentGiftClick>();
            n.item_content_trade.AddComponent<NewsContentViewInfo>().btn_read.gameObject.AddComponent<ContentTradeClick>();
            n.item_content_match.AddComponent<NewsContentViewInfo>().btn_read.gameObject.AddComponent<ContentMatchClick>();
        });
        Put<NewsItem>(main);
    }

    /// <summary>A section's tab header: TopMenuView with its three labels (strings are localization keys), and the
    /// left and right TopMenuClick buttons.</summary>
    static TopMenuView TopMenu(GameObject panel, int type, int current, int total, string left, string center, string right)
    {
        TopMenuView view = Put<TopMenuView>(panel);
        view.nCurrent = current;
        view.nTotal = total;
        view.strLeft = left;
        view.strCenter = center;
        view.strRight = right;
        foreach (string side in new[] { "Left", "Right" })
        {
            TopMenuClick click = Put<TopMenuClick>(panel, "TopMenu" + side);
            Link(ref click.UI_title, view.gameObject);
            click.nMenuType = type;
            click.nLocation = side == "Left" ? 1 : 3;
        }
        return view;
    }

    /// <summary>Points a field at a shared object, dropping the child made for it when it was null.</summary>
    static void Link(ref GameObject field, GameObject target)
    {
        UnityEngine.Object.DestroyImmediate(field);
        field = target;
    }

    /// <summary>A ClosePop button that closes the object it sits in.</summary>
    static void Close(GameObject target)
    {
        Link(ref Put<ClosePop>(target).close, target);
    }

    static GameObject Obj(GameObject parent, string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>A new child of parent, named after the component's class unless a name is given, carrying it.</summary>
    static T Put<T>(GameObject parent, string name = null) where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    /// <summary>The TextAsset of that file, one per file in a scene as the inspector's assets are.</summary>
    static TextAsset Data(string file)
    {
        TextAsset asset;
        if (!assets.TryGetValue(file, out asset))
            assets[file] = asset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", file))) { name = Path.GetFileNameWithoutExtension(file) };
        return asset;
    }
}
