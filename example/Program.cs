/*
 * Runs the game's UI components from text commands read on standard input. The top-level
 * statements start a Host, print the screen, then hand each line that is not blank and not a #
 * comment to Host.Run and print again. Host builds a scene by creating GameObjects and components
 * wired to one another, then sends Start to each. Each command performs one click, key, slide or
 * round end and is followed by Frame, which sends Update and OnGUI to active objects and loads
 * whatever scene Application.EndFrame names. Buttons and sliders are found by name among the
 * current scene's active objects, so the same name can mean different controls in different
 * scenes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Reads commands from standard input, one a line, runs a frame after each and prints the screen.
Host host = new Host();
host.Start();
// The first screen is printed before any input is read, so even empty input shows the menu scene.
host.Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Blank lines and lines whose first non-space character is # are skipped without running a
    // frame or printing.
    if (line.Trim() == "" || line.TrimStart().StartsWith("#"))
    {
        continue;
    }
    // Echoing the command puts each printed screen under the command that produced it.
    Console.WriteLine("> " + line);
    host.Run(line);
    host.Print();
}

/// <summary>
/// Does Unity's part: builds the scenes UI2 (menu and store) and map1 to map4 (a round) from the
/// project's components, delivers clicks, keys and slider moves, and runs frames.
/// </summary>
public class Host
{
    /// <summary>
    /// Every GameObject that Obj creates for the current scene, in creation order. Visible, Frame
    /// and Print walk it in that order. Load clears it, so the previous scene's objects stop
    /// receiving messages.
    /// </summary>
    readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Keyed by slider name only. Both scenes use the names sensitivity and smoothSpeedSlider, but
    /// Load clears this before each build, so a name always refers to the current scene's slider.
    /// </summary>
    readonly Dictionary<string, (UISlider slider, GameObject target, string method)> sliders = new Dictionary<string, (UISlider, GameObject, string)>();
    public string scene;
    /// <summary>
    /// Time.time when the current scene finished building. End copies this value into the mode's
    /// playTime.
    /// </summary>
    float sceneLoadTime;

    /// <summary>
    /// The game starts: GameR's start, then the scene UI2.
    /// </summary>
    public void Start()
    {
        // GameR.Start runs only here, once. Load runs again on every scene change and leaves the
        // managers and player in place.
        GameR.Start();
        Load("UI2");
    }

    void Load(string sceneName)
    {
        // Both collections are emptied before building, so nothing from the old scene can be
        // clicked, slid or framed.
        objects.Clear();
        sliders.Clear();
        scene = sceneName;
        // Any name other than UI2 builds the round layout, so map1 to map4 all get the same
        // objects.
        if (sceneName == "UI2")
        {
            BuildUI2();
        }
        else
        {
            BuildMap();
        }
        // Recorded after building but before any Start message is sent.
        sceneLoadTime = Time.time;
        // Start goes to every built object, including those created inactive such as loading and
        // resultObj. It is sent in creation order, after all objects exist, so each panel
        // component can hide or show children that are already built.
        foreach (GameObject go in objects.ToList())
        {
            go.SendMessage("Start");
        }
    }

    /// <summary>
    /// A null parent makes a root object. active sets only the object's own flag, so it still
    /// counts as hidden when any ancestor is inactive.
    /// </summary>
    GameObject Obj(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        objects.Add(go);
        return go;
    }

    /// <summary>
    /// Each component gets its own new GameObject, named after the component and registered in
    /// objects.
    /// </summary>
    T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Add<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// The button's name becomes BtnClick.btnname on click, and handlers compare against it. Names
    /// must therefore match the strings the target's handler checks.
    /// </summary>
    GameObject Button(string name, GameObject parent, Component target, string method)
    {
        BtnClick button = Add<BtnClick>(name, parent);
        button.target = target.gameObject;
        button.functionName = method;
        return button.gameObject;
    }

    void Buttons(GameObject parent, Component target, string method, params string[] names)
    {
        foreach (string name in names)
        {
            Button(name, parent, target, method);
        }
    }

    /// <summary>
    /// Registering the slider lets the slide command find it by name, set its value, then send
    /// method to target.
    /// </summary>
    UISlider Slider(string name, GameObject parent, Component target, string method)
    {
        UISlider slider = Add<UISlider>(name, parent);
        sliders[name] = (slider, target.gameObject, method);
        return slider;
    }

    /// <summary>
    /// The clips are new AudioClip objects that carry only a name. The AudioSource sits on the same
    /// object as the sound component.
    /// </summary>
    GameSoundResR Sounds(GameObject go)
    {
        GameSoundResR sounds = go.AddComponent<GameSoundResR>();
        sounds.audioSource = go.AddComponent<AudioSource>();
        sounds.equip = new AudioClip { name = "equip" };
        sounds.buyBullet = new AudioClip { name = "buyBullet" };
        sounds.win = new AudioClip { name = "win" };
        sounds.lost = new AudioClip { name = "lost" };
        return sounds;
    }

    /// <summary>
    /// Both scenes build this message object with a msg label child.
    /// </summary>
    void Messages()
    {
        ShowMessage message = Add<ShowMessage>("ShowMessage", null);
        message.msgLabel = Label("msg", message.gameObject);
    }

    /// <summary>
    /// The menu and store scene.
    /// </summary>
    public void BuildUI2()
    {
        // Each panel component sits on its own root object, and its panel object is built as that
        // root's child.
        Menu menu = Add<Menu>("Menu", null);
        Store store = Add<Store>("Store", null);
        LevelS levelS = Add<LevelS>("LevelS", null);
        menu.menuObj = Obj("menuObj", menu.gameObject);
        Buttons(menu.menuObj, menu, "MenuBtnResponse", "Store", "Exit");

        GameObject storeObj = store.storeObj = Obj("storeObj", store.gameObject);
        store.loading = Obj("loading", store.gameObject, false);
        Label("loadingText", store.loading, "Loading...");
        store.medical = Label("medical", storeObj);
        store.coins = Label("coins", storeObj);
        Buttons(storeObj, store, "StoreBtnResponse", "TabMap", "Weapon", "Shop", "Defense", "Set", "Back", "Rate", "Task", "ACHV", "Game1", "GetFreeCoins");

        store.map = Obj("map", storeObj);
        // rankScore1 to rankScore4, one label per map, all under map.
        store.rankScores = Enumerable.Range(1, 4).Select(i => Label("rankScore" + i, store.map)).ToArray();
        Buttons(store.map, store, "MapBtnResponse", "Map1", "Map2", "Map3", "Map4", "Rank1", "Rank2", "Rank3", "Rank4");

        GameObject weapon = store.weapon = Obj("weapon", storeObj);
        // One weapon slot for each GUNS value from 0 through deagle, named from LW1 upward. Each
        // slot is a button with a child label and a UISprite.
        store.wps = Enumerable.Range(1, (int)GUNS.deagle + 1).Select(i =>
        {
            GameObject slot = Button("LW" + i, weapon, store, "WeaponBtnResponse");
            // Print shows this child as the slot's name plus "label", e.g. "LW2 label".
            Label("Label", slot);
            return slot.AddComponent<UISprite>();
        }).ToArray();
        store.selectWpBg = Obj("selectWpBg", weapon).transform;
        store.selectedWp = Add<UISprite>("selectedWp", weapon);
        store.force = Label("force", weapon);
        store.frate = Label("frate", weapon);
        store.reload = Label("reload", weapon);
        store.clips = Label("clips", weapon);
        store.capacity = Label("capacity", weapon);
        store.wpName = Label("wpName", weapon);
        GameObject priceGroup = Obj("priceGroup", weapon);
        store.wpPrice = Label("wpPrice", priceGroup);
        // Placed inside priceGroup, so hiding priceGroup also hides the unlock button.
        Button("UnlockButton", priceGroup, store, "WeaponBtnResponse");
        store.equip = Label("equip", weapon, "EQUIPPED").gameObject;
        store.equipBtn = Button("EquipButton", weapon, store, "WeaponBtnResponse");
        store.buyClips = Obj("buyClips", weapon);
        store.clipPrice = Label("clipPrice", store.buyClips);
        Button("BuyClipsButton", weapon, store, "WeaponBtnResponse");

        store.shop = Obj("shop", storeObj);
        Button("CoinsButton", store.shop, store, "ShopBtnResponse");
        store.watchAds = Button("WatchAdButton", store.shop, store, "ShopBtnResponse");

        GameObject defense = store.defense = Obj("defense", storeObj);
        // Starts at "1", before any store code changes it.
        store.medicalCount = Label("medicalCount", defense, "1");
        store.medicalPrice = Label("medicalPrice", defense);
        store.defensePoint = Label("defensePoint", defense);
        store.inputCoins = Label("inputCoins", defense);
        store.updateToNeed = Label("updateToNeed", defense);
        Buttons(defense, store, "DefenseBtnResponse", "Add", "Reduce", "BuyM", "Upgrade");

        GameObject set = store.set = Obj("set", storeObj);
        store.sensitivity = Slider("sensitivity", set, store, "OnSSliderChange");
        store.sensitivityV = Label("sensitivityV", set);
        store.smoothSpeedSlider = Slider("smoothSpeedSlider", set, store, "OnSSliderChange2");
        store.smoothSpeedLabel = Label("smoothSpeedLabel", set);

        levelS.levelObj = Obj("levelObj", levelS.gameObject);
        levelS.highestLevel = Label("highestLevel", levelS.levelObj);
        // Back here shares its name with the store's Back. A click picks the later-built one when
        // both are visible.
        Buttons(levelS.levelObj, levelS, "LevelBtnResponse", "Back", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10");
        // Play is built in the level panel but routed to the store's StoreBtnResponse.
        Button("Play", levelS.levelObj, store, "StoreBtnResponse");

        Messages();
        Sounds(Obj("GameSoundRes", null));
    }

    /// <summary>
    /// A round's scene, map1 to map4.
    /// </summary>
    public void BuildMap()
    {
        PlayUI play = Add<PlayUI>("PlayUI", null);
        PauseUI pause = Add<PauseUI>("PauseUI", null);
        OverUI over = Add<OverUI>("OverUI", null);
        play.playObj = Obj("playObj", play.gameObject);
        Button("Pause", play.playObj, pause, "ShowQPause");

        // One progress slider is shared by PauseUI and OverUI. It sits under OverUI's object and
        // starts hidden.
        pause.slider = over.slider = Add<UISlider>("progress", over.gameObject);
        pause.slider.gameObject.SetActive(false);
        GameObject qPause = pause.qPause = Obj("qPause", pause.gameObject);
        // The pause panel's scale tween starts from zero.
        pause.ts = qPause.AddComponent<TweenScale>();
        pause.ts.from = Vector3.zero;
        pause.sensitivity = Slider("sensitivity", qPause, pause, "SensitivityChange");
        pause.sensitivityValue = Label("sensitivityValue", qPause);
        pause.smoothSpeedSlider = Slider("smoothSpeedSlider", qPause, pause, "SmoothSpeedChange");
        pause.smoothSpeedLabel = Label("smoothSpeedLabel", qPause);
        Buttons(qPause, pause, "PauseBtnResponse", "Resume", "Exit", "More", "GetFreeCoins");

        GameObject qOver = over.qOver = Obj("qOver", over.gameObject);
        // Built under OverUI's root, not qOver, so it can be visible while qOver is hidden.
        over.resultWait = Label("resultWait", over.gameObject);
        over.resultWait.gameObject.SetActive(false);
        over.result = Label("result", qOver);
        over.mode = Label("mode", qOver);
        over.kills = Label("kills", qOver);
        over.headShots = Label("headShots", qOver);
        over.time = Label("time", qOver);
        over.reward = Label("reward", qOver);
        over.levelObj = Obj("levelObj", qOver);
        over.level = Label("level", over.levelObj);
        over.starBg = Obj("starBg", qOver);
        // Three star labels with the text "*", all under starBg.
        over.stars = Enumerable.Range(1, 3).Select(i => Label("star" + i, over.starBg, "*").gameObject).ToArray();
        // Only NextLevelBtn is kept in a field. The other result buttons are told apart by name
        // alone.
        over.nextLevelBtn = Button("NextLevelBtn", qOver, over, "ResponseQOverBtn");
        Buttons(qOver, over, "ResponseQOverBtn", "RestartBtn", "MenuBtn", "RateBtn", "ShareBtn", "RankBtn", "MoreBtn", "GetFreeCoins");

        ContinueUI continueUI = Add<ContinueUI>("ContinueUI", null);
        continueUI.continueObj = Obj("continueObj", continueUI.gameObject);
        Label("continueText", continueUI.continueObj, "Continue?");
        Button("Cancel", continueUI.continueObj, continueUI, "ContinueBtnResponse");
        QDT qdt = Add<QDT>("QDT", null);
        // Created inactive, so the result object stays hidden until ShowResult shows it.
        qdt.resultObj = Obj("resultObj", qdt.gameObject, false);
        FreeMOrGUI free = Add<FreeMOrGUI>("FreeMOrGUI", null);
        free.freeMOrGObj = Obj("freeMOrGObj", free.gameObject);
        Label("freeText", free.freeMOrGObj, "Get ready for the next round");
        PlayRateFps1 rate = Add<PlayRateFps1>("PlayRateFps1", null);
        rate.rateObj = Obj("rateObj", rate.gameObject);
        Label("rateText", rate.rateObj, "Enjoying the game? Rate it!");
        GameManagerR gameManager = Add<GameManagerR>("GameManager", null);
        // The round has a single effect object, bloodEffect, which ClearEffect hides.
        gameManager.effects = new[] { Obj("bloodEffect", gameManager.gameObject) };
        GameObject gamePlay = Obj("GamePlay", null);
        // soundRes is assigned before the Start messages go out, so GamePlayR.Start already finds
        // it.
        gamePlay.AddComponent<GamePlayR>().soundRes = Sounds(gamePlay);
        Messages();
    }

    /// <summary>
    /// Runs one command line: click, key, slide or end, then a frame.
    /// </summary>
    public void Run(string line)
    {
        // Empty entries are dropped, so repeated spaces do not shift arguments. A command missing
        // an argument throws IndexOutOfRangeException.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "click":
                // When several visible buttons share a name, the last one built wins. For example,
                // GetFreeCoins in both qPause and qOver goes to qOver's button.
                GameObject button = Visible(w[1]).LastOrDefault(go => go.GetComponent<BtnClick>() != null);
                if (button == null)
                {
                    Console.WriteLine("no visible button " + w[1]);
                    return;
                }
                button.SendMessage("OnClick");
                break;

            case "key":
                // Enum.Parse throws on a name that is not a KeyCode member.
                Input.Press(Enum.Parse<KeyCode>(w[1]));
                break;

            case "slide":
                // The slider must exist in this scene and be active in hierarchy. A hidden pause
                // panel makes its sliders unusable.
                if (!sliders.TryGetValue(w[1], out var s) || !s.slider.gameObject.activeInHierarchy)
                {
                    Console.WriteLine("no visible slider " + w[1]);
                    return;
                }
                // The invariant culture makes "0.5" parse the same way whatever the machine's
                // locale.
                s.slider.value = float.Parse(w[2], CultureInfo.InvariantCulture);
                // The handler is sent after the value is stored, so it reads the new value.
                s.target.SendMessage(s.method);
                break;

            case "end":
                if (scene == "UI2")
                {
                    Console.WriteLine("no round is running");
                    return;
                }
                // For example, "end SniperMode win 12 3 40 55 200" gives mode SniperMode, outcome
                // win and n = [12, 3, 40, 55, 200]. Fewer than five numbers throws once End
                // reaches a missing index.
                End(Enum.Parse<GameMode>(w[1]), w[2], w.Skip(3).Select(int.Parse).ToArray());
                break;

            default:
                Console.WriteLine("unknown command: " + line);
                // Unknown commands, like failed clicks and slides, return before Frame, so no
                // frame runs.
                return;
        }
        Frame();
    }

    /// <summary>
    /// Stands in for the gameplay, which is not in this project: fills the round's counters and
    /// ends it. n holds kills, headshots, hits, shots and reward coins.
    /// </summary>
    void End(GameMode mode, string outcome, int[] n)
    {
        // The mode and all counters are set before ShowGameOver runs.
        GameR.modeManager.curMode = mode;
        switch (mode)
        {
            // Each mode writes only its own manager's counters. A mode with no case here changes
            // no mode counters.
            case GameMode.SniperMode:
                (GangsterManagerS.gCountKilled_DefaultMode, GangsterManagerS.headshots, GangsterManagerS.playTime) = (n[0], n[1], sceneLoadTime);
                break;
            case GameMode.CompetitiveMode:
            case GameMode.KnifeMode:
                (GangsterQModeManager.killedCount, GangsterQModeManager.headshots, GangsterQModeManager.playTime) = (n[0], n[1], sceneLoadTime);
                break;
            case GameMode.EliteMode:
                (EliteQModeManager.killedCount, EliteQModeManager.headshots, EliteQModeManager.playTime) = (n[0], n[1], sceneLoadTime);
                break;
            case GameMode.ZombieMode:
                (ZombieQModeManager.killedCount, ZombieQModeManager.headshots, ZombieQModeManager.playTime) = (n[0], n[1], sceneLoadTime);
                break;
            case GameMode.BreakBomb:
                (BreakBombModeManager.killedCount, BreakBombModeManager.headshots, BreakBombModeManager.playTime) = (n[0], n[1], sceneLoadTime);
                break;
            case GameMode.HostageRescue:
                (HostageRescueModeManager.killedCount, HostageRescueModeManager.headshots, HostageRescueModeManager.playTime) = (n[0], n[1], sceneLoadTime);
                break;
        }
        PlayerRManager.player.shoothited = n[2];
        PlayerRManager.player.shootCount = n[3];
        GameManagerR.rewardCoins = n[4];
        // Only the outcome "win" counts as a win. Any other word gives bWin false.
        GameR.gameManager.bWin = outcome == "win";
        // "timeup" passes 1 and every other outcome passes 0. For example, "lose" gives bWin false
        // and 0.
        OverUI.overUIScript.ShowGameOver(outcome == "timeup" ? 1 : 0);
    }

    /// <summary>
    /// One frame: Update, then OnGUI, of the active components; a completed scene load builds
    /// that scene.
    /// </summary>
    public void Frame()
    {
        // The active set is captured before the loop. An object hidden by an earlier Update still
        // receives its Update, and one shown during the loop does not.
        foreach (GameObject go in Visible(null).ToList())
        {
            go.SendMessage("Update");
        }
        // A fresh snapshot is taken after all Update calls, so objects shown during Update also
        // get OnGUI.
        foreach (GameObject go in Visible(null).ToList())
        {
            go.SendMessage("OnGUI");
        }
        // A scene load requested during the frame is built only after every Update and OnGUI has
        // run in the old scene.
        string next = Application.EndFrame();
        if (next != null)
        {
            Load(next);
        }
    }

    IEnumerable<GameObject> Visible(string name)
    {
        // A null name matches every active object. The query is lazy, so it reflects activity at
        // the moment it is enumerated.
        return objects.Where(go => go.activeInHierarchy && (name == null || go.name == name));
    }

    /// <summary>
    /// The text of the visible label with that name, or null.
    /// </summary>
    public string LabelText(string name)
    {
        // When several visible labels share the name, the last one built is used.
        return Visible(name).Select(go => go.GetComponent<UILabel>()).LastOrDefault(label => label != null)?.text;
    }

    public void Print()
    {
        Console.WriteLine("state: " + GameR.gameState + ", scene: " + scene);
        foreach (GameObject go in Visible(null))
        {
            UILabel label = go.GetComponent<UILabel>();
            // Labels with empty text are left out of the screen.
            if (label != null && label.text != "")
            {
                // Weapon slot children all share the name "Label", so the parent's name identifies
                // them.
                string name = go.name == "Label" ? go.transform.parent.name + " label" : go.name;
                // CRLF is replaced so that each label prints on one line.
                Console.WriteLine("  " + name + ": " + label.text.Replace("\r\n", " "));
            }
        }
        UISprite selected = Visible("selectedWp").Select(go => go.GetComponent<UISprite>()).FirstOrDefault();
        if (selected != null)
        {
            Console.WriteLine("  selectedWp sprite: " + selected.spriteName);
        }
        // Visible buttons are listed in creation order.
        Console.WriteLine("  buttons: " + string.Join(" ", Visible(null).Where(go => go.GetComponent<BtnClick>() != null).Select(go => go.name)));
    }
}
