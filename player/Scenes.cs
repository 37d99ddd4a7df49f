// The scenes that the player builds: each one's objects made in code and wired as its scene file
// would wire them (shared/DESIGN.md, "The scenes that the player builds"). A click or an event
// calls its target's method by name, with its argument, as a scene's persistent listener does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using C = c05Col.SEL_COLOR;
using G = c00Gazou.Mark;
using G4 = c00Gazou_For4.Mark;
using Panel = cCom.Panel;

public static class Scenes
{
    /// <summary>The select screen's labels: the stage scenes' names, and a tenth that names no scene.</summary>
    static readonly string[] stageNames = { "GM01", "GM02ABC_Col", "GM03OnOFf", "GM04Col_Num", "GM05Jun_Gzaou", "GM06Num_ABC", "GM07Col_OnOff", "GM08Ep01", "GM09Ep02", "GM10" };

    public static void Register()
    {
        SceneManager.Register("scTitle", Title);
        SceneManager.Register("scSelect", Select);
        SceneManager.Register("scArigatou", () =>
        {
            Audio();
            Clickable(null, Make<cArigatou>("cArigatou"), "PushSelectButton");
        });
        // Each room: its device, gate and magic, its sub lock (Pane13) and main lock (Pane10) with
        // their answers, and its BGM buttons.
        SceneManager.Register("GM01", () => Room<GM01>("OnSuujiSouti", "OnHonoo", "HonouMahou", Numer(3, 1, 4), Gazou<c00Gazou>(new[] { G.Gazou01, G.Gazou02, G.Gazou01 }), "BGMZenmetu", "BGMKanashii"));
        SceneManager.Register("GM02ABC_Col", () => Room<GM02ABC_Col>("OnInputSoutiSecound", "OnButtonSAY", "UekaraMahou", Col(C.BLUE, C.YELLOW, C.GREEN), Gazou<c00Gazou>(new[] { G.Gazou02, G.Gazou02, G.Gazou01 }), "ImoutoBGM"));
        SceneManager.Register("GM03OnOFf", () => Room<GM03OnOFf>("OnSayuSouti", "On9In", "MidoriMahou", OnOff(true, false, true, true), Junban(2, 0, 3, 1)));
        SceneManager.Register("GM04Col_Num", () => Room<GM04Col_Num>("OnNumSouti", "OnFireYellow", "KiiroMahou", Numer(2, 7, 5), Col(C.GREEN, C.BLUE, C.WHITE)));
        SceneManager.Register("GM05Jun_Gzaou", () => Room<GM05Jun_Gzaou>("OnInputSoutiSecound", "OnFireBlack", "BlackMahou", Junban(1, 3, 0, 2), Gazou<c00Gazou_For4>(new[] { G4.Gazou04, G4.Gazou01, G4.Gazou02 })));
        SceneManager.Register("GM06Num_ABC", () => Room<GM06Num_ABC>("OnInputSoutiSecound", "OnWhiteBlack", "WhiteMahou", Gazou<c00Gazou>(new[] { G.Gazou01, G.Gazou01, G.Gazou02 }), Numer(8, 6, 1), "BGMOnnakishiHert"));
        SceneManager.Register("GM07Col_OnOff", () => Room<GM07Col_OnOff>("OnInputSoutiSecound", "OnGrayHonou", "GrayMahou", OnOff(false, true, true, false), Col(C.YELLOW, C.RED, C.BLUE), "BGMMajyotoujyou"));
        SceneManager.Register("GM08Ep01", () => Ending<GM08Ep01>());
        SceneManager.Register("GM09Ep02", () =>
        {
            GM09Ep02 ending = Ending<GM09Ep02>();
            ending.imageYuki = Make<Image>("imageYuki", panels[Panel.PaneClear2], -300, 100).gameObject;
            ending.EndPos = Make("EndPos", panels[Panel.PaneClear2], 300, -100);
        });
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector2(x, y);
        return o;
    }

    static T Make<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component =>
        Make(name, parent, x, y).AddComponent<T>();

    static Text Label(string name, GameObject parent, string text)
    {
        Text label = Make<Text>(name, parent);
        label.text = text;
        return label;
    }

    static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

    /// <summary>A new event that calls the target's method by name.</summary>
    static UnityEvent Listen(object target, string method, object arg = null)
    {
        var e = new UnityEvent();
        MethodInfo m = target.GetType().GetMethod(method);
        e.AddListener(() => m.Invoke(target, arg == null ? null : new[] { arg }));
        return e;
    }

    /// <summary>Makes o a button whose click calls the target's method.</summary>
    static Button Bind(GameObject o, object target, string method, object arg = null)
    {
        Button button = o.GetComponent<Button>() ?? o.AddComponent<Button>();
        button.onClick = Listen(target, method, arg);
        return button;
    }

    /// <summary>A button named after the method that its click calls, with its argument appended.</summary>
    static Button Clickable(GameObject parent, object target, string method, object arg = null) =>
        Bind(Make(method + arg, parent), target, method, arg);

    /// <summary>count buttons named name0, name1 and on, each calling method with its index.</summary>
    static T[] Parts<T>(GameObject parent, string name, int count, object target, string method) where T : Component
    {
        var parts = new T[count];
        for (int i = 0; i < count; i++)
        {
            parts[i] = Make<T>(name + i, parent);
            Bind(parts[i].gameObject, target, method, i);
        }
        return parts;
    }

    /// <summary>Every scene holds an AudioManager; in each later scene that copy destroys itself.</summary>
    static void Audio()
    {
        AudioManager audio = Make<AudioManager>("AudioManager");
        audio.audioSourceBGM = Make<AudioSource>("BGM", audio.gameObject);
        audio.audioSourceSE = Make<AudioSource>("SE", audio.gameObject);
        audio.bgmList = Enum.GetNames<AudioManager.BGM>().Select(n => new AudioClip { name = n }).ToArray();
        audio.seList = Enum.GetNames<AudioManager.SE>().Select(n => new AudioClip { name = n }).ToArray();
    }

    static void Title()
    {
        Audio();
        cTitle title = Make<cTitle>("cTitle");
        title.txtTaiSei = Label("txtTaiSei", null, "1").gameObject;
        title.TextTaiOnly = Label("TextTaiOnly", null, "体験版").gameObject;
        Clickable(null, title, "PushStartButton");
    }

    static void Select()
    {
        Audio();
        cSelect select = Make<cSelect>("cSelect");
        select.panelOya = Make("panelOya");
        for (int i = 0; i < 10; i++)
        {
            select.buttonStage[i] = Bind(Make("buttonStage" + i, select.panelOya), select, "PushButton", i).gameObject;
            select.buttonStage[i].AddComponent<Image>();
            select.txtStageName[i] = Label("txtStageName" + i, select.buttonStage[i], stageNames[i]).gameObject;
        }
        select.buttonArigatou = Bind(Make("buttonArigatou"), select, "PushArigatou").gameObject;
        select.ImageImouto = Make<Image>("ImageImouto").gameObject;
        Clickable(null, select, "PushToTitle");
    }

    /// <summary>The stage scene being built: its panels, by the cCom.Panel that each stands for.</summary>
    static Dictionary<Panel, GameObject> panels;

    /// <summary>The frame that cCom moves, with its arrows, item box, click blocker and messages.</summary>
    static cCom Frame()
    {
        Audio();
        cCom com = Make<cCom>("cCom");
        com.panelOya = Make("panelOya");
        // Placed so that ShowPanel brings each panel to the origin.
        panels = Enum.GetValues<Panel>().ToDictionary(p => p, p => Make(p.ToString(), com.panelOya, 1000 * ((int)p % 10), -700 * ((int)p / 10)));
        com.buttonMigi = Bind(Make("buttonMigi"), com, "OnMigiYajirushi").gameObject;
        com.buttonHidari = Bind(Make("buttonHidari"), com, "OnHidariYajirushi").gameObject;
        com.buttonModoru = Bind(Make("buttonModoru"), com, "OnShitaYajirushi").gameObject;
        com.ItemBox = Make("ItemBox");
        com.imageNoClick = Make<Image>("imageNoClick").gameObject;
        MessageManager messages = Make<MessageManager>("MessageManager");
        messages.panel = Make("panel");
        messages.message = Label("message", messages.panel, "");
        Clickable(panels[Panel.PaneOP], com, "OnOpNextButton");
        Clickable(panels[Panel.PaneClear1], com, "GotoClear2");
        Clickable(panels[Panel.PaneClear2], com, "PushStageSelect");
        return com;
    }

    static T Ending<T>() where T : MonoBehaviour
    {
        Frame();
        T ending = Make<T>(typeof(T).Name);
        Clickable(panels[Panel.Pane00], ending, "OnNextEp1_1");
        Clickable(panels[Panel.Pane00], ending, "OnNextEp1_2");
        return ending;
    }

    /// <summary>Builds a lock's parts on the object given, wires its ClearedAction and returns its answer as its hint shows it.</summary>
    delegate string Lock(GameObject at, UnityEvent cleared);

    /// <summary>A room: GM0N with ItemBox0N and ItemMane0N, the controller's fields found by their prefix.</summary>
    static void Room<T>(string device, string gate, string magic, Lock sub, Lock main, params string[] bgm) where T : MonoBehaviour
    {
        cCom com = Frame();
        T room = Make<T>(typeof(T).Name);
        string n = typeof(T).Name.Substring(2, 2);
        Component box = com.ItemBox.AddComponent(typeof(cCom).Assembly.GetType("ItemBox" + n));
        Set(box, "boxes", new[] { Make<Image>("boxes0", com.ItemBox).gameObject, Make<Image>("boxes1", com.ItemBox).gameObject });
        Set(room, "imageNoClick", com.imageNoClick);

        Clickable(panels[Panel.Pane00], com, "GotToPanel", "10");
        foreach (string method in bgm) Clickable(panels[Panel.Pane00], room, method);
        Clickable(panels[Panel.Pane01], room, gate);
        Clickable(panels[Panel.Pane02], room, "OnTakaraBako");
        Pickup(magic, panels[Panel.Pane12], n, magic);

        FieldInfo message = typeof(T).GetFields().First(f => f.Name.StartsWith("Message"));
        FieldInfo input = typeof(T).GetFields().First(f => f.Name.StartsWith("Input"));
        string clear = typeof(T).GetMethods().First(m => m.Name.StartsWith("ClearSyori")).Name;
        GameObject subLock = Make(input.Name, panels[Panel.Pane13]);
        input.SetValue(room, subLock);
        message.SetValue(room, Label(message.Name, panels[Panel.Pane03], sub(subLock, Listen(room, clear))).gameObject);
        Clickable(panels[Panel.Pane03], room, device);
        Set(room, "ItemKey", Pickup("ItemKey", panels[Panel.Pane13], n, "Key"));

        string answer = main(Make("MainLock", panels[Panel.Pane10]), Listen(com, "ClearSyori"));
        Label("Answer", panels[Panel.Pane11], answer);
    }

    /// <summary>A pickup: an ItemMane0N for the item, clicked to take it.</summary>
    static GameObject Pickup(string name, GameObject panel, string room, string item)
    {
        GameObject o = Make<Image>(name, panel).gameObject;
        Component mane = o.AddComponent(typeof(cCom).Assembly.GetType("ItemMane" + room));
        FieldInfo field = mane.GetType().GetField("item");
        field.SetValue(mane, Enum.Parse(field.FieldType, item));
        Bind(o, mane, "OnThis");
        return o;
    }

    /// <summary>c00Gazou or c00Gazou_For4: three image buttons with a sprite for each Mark, and a check.</summary>
    static Lock Gazou<T>(Array answer) where T : MonoBehaviour => (at, cleared) =>
    {
        T gazou = at.AddComponent<T>();
        Set(gazou, "button", Parts<Image>(at, "button", 3, gazou, "onClickButton"));
        Set(gazou, "markSource", Enum.GetNames(answer.GetType().GetElementType()).Select(n => new Sprite { name = n }).ToArray());
        Set(gazou, "clearMarks", answer);
        Set(gazou, "ClearedAction", cleared);
        Clickable(at, gazou, "onCheckButton");
        return string.Join(" ", answer.Cast<object>());
    };

    static Lock Numer(params int[] answer) => (at, cleared) =>
    {
        c01Numer numer = at.AddComponent<c01Numer>();
        numer.InNumTextObj = Parts<Text>(at, "InNumTextObj", 3, numer, "onClickButton");
        foreach (Text digit in numer.InNumTextObj) digit.text = "0";
        numer.seikai_num = answer;
        numer.ClearedAction = cleared;
        Clickable(at, numer, "onCheckButton");
        return string.Join(" ", answer);
    };

    static Lock OnOff(params bool[] answer) => (at, cleared) =>
    {
        c03OnOff onOff = at.AddComponent<c03OnOff>();
        onOff.InImageOnOff = Parts<Image>(at, "InImageOnOff", 4, onOff, "PushButton");
        onOff.bOnOffNow = new bool[4];
        onOff.clearOnOff = answer;
        onOff.ClearedAction = cleared;
        return string.Join(" ", answer.Select(on => on ? "ON" : "OFF"));
    };

    static Lock Junban(params int[] answer) => (at, cleared) =>
    {
        c04Junban junban = at.AddComponent<c04Junban>();
        Parts<Button>(at, "PushButton", 4, junban, "PushButton");
        junban.MissText = Make<Text>("MissText", at);
        junban.clearJunban = answer;
        junban.inputJunban = new int[answer.Length];
        junban.ClearedAction = cleared;
        return string.Join(" ", answer);
    };

    static Lock Col(params C[] answer) => (at, cleared) =>
    {
        c05Col col = at.AddComponent<c05Col>();
        col.InImageColor = Parts<Image>(at, "InImageColor", 3, col, "onClickButton");
        col.currentCOLOR = new C[3];
        col.clearCOLOR = answer;
        col.ClearedAction = cleared;
        Clickable(at, col, "onCheckButton");
        return string.Join(" ", answer);
    };
}
