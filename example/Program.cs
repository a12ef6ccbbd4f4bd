// The host's part: it plays the engine for the game's scripts, builds each scene in code (there
// are no scene files), starts the first one and reads the player's actions from stdin, one a line:
//   step N                 runs N fixed steps (50 a second)
//   tap BUTTON             taps a shown button, which calls its method on a script
//   press BUTTON           holds a button down; release BUTTON lets it go
//   hit                    the ball hits a block
//   pass TRIGGER [OBJECT]  the ball (or OBJECT) passes through a trigger
//   drag DX                drags the skin pages DX units sideways
//   show                   the scene, each active object ([button], text or position), the saved prefs
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The index of a skin is shared by all the arrays built from it: skin prefabs, skin buttons,
    /// "Selected" markers, and the indices in ScoreSkins and AdsSkins. Each name also becomes a
    /// button name and the name of the message that its button sends to SkinButton.
    /// </summary>
    static readonly string[] Skins = { "_Green", "_Orange", "_Pink", "_Yellow", "_Purple", "_Ocean", "_Blue", "_GreenRed", "_BlackRed", "_S1", "_S2", "_S3", "_D1", "_D2", "_D3", "_E1", "_E2", "_E3", "_1", "_2", "_3" };
    // The skins that open by best score and by watched ads, in the order of their thresholds.
    static readonly int[] ScoreSkins = { 1, 2, 3, 5, 9, 10, 11, 14, 15, 16, 17, 19, 20 };
    /// <summary>
    /// Together with ScoreSkins and skin 0, these cover each of the 21 indices exactly once (13 + 7
    /// + 1).
    /// </summary>
    static readonly int[] AdsSkins = { 4, 6, 7, 8, 12, 13, 18 };
    /// <summary>
    /// Maps each button object to what a tap runs, and tells show which objects to print as
    /// buttons. Boot clears it; a scene load does not.
    /// </summary>
    static readonly Dictionary<GameObject, Action> Clicks = new Dictionary<GameObject, Action>();

    public static void Main()
    {
        Boot("Load");
        string line;
        // Ends at end of input, or once anything sets Engine.Quit.
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    /// <summary>
    /// Resets all engine state (objects, prefs, time scale, volume, reachability, social platform),
    /// so any registered scene can be started fresh. Reset must come before Load, and the scene
    /// builders are registered again each time.
    /// </summary>
    public static void Boot(string scene)
    {
        Engine.Reset();
        Clicks.Clear();
        Engine.Scenes["Load"] = () => Add<Load>("Load");
        Engine.Scenes["menu"] = Menu;
        Engine.Scenes["main"] = Game;
        Engine.Scenes["SkinsPlayer"] = SkinsPlayer;
        Engine.Load(scene);
    }

    public static void Do(string line)
    {
        // Runs of spaces are ignored. An empty line gives no first word and falls to case null,
        // which prints nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Looked up for every command, even where the second word is a number, as in step.
        GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
        GameObject ball = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault();
        // With a third word, the object of that name supplies the collider, so "pass Gate Block1"
        // uses Block1's collider. Otherwise the first object tagged Player does.
        Collider2D collider = (w.Length > 2 ? GameObject.Find(w[2]) : ball)?.GetComponent<Collider2D>();
        // A missing or disabled collider means no contact, so hit and pass then print "nothing
        // happens".
        bool touches = collider != null && collider.enabled;
        // When a case's guard fails, control reaches default. "step x" prints "nothing happens",
        // while "step -3" parses, runs no step and prints nothing.
        switch (w.FirstOrDefault())
        {
            case null:
                break;
            case "step" when w.Length > 1 && int.TryParse(w[1], out int steps):
                // Also stops between steps as soon as a script has asked to quit.
                for (; steps > 0 && !Engine.Quit; steps--)
                {
                    Engine.Step();
                }
                break;
            case "tap" when target != null && Clicks.ContainsKey(target):
                Clicks[target]();
                break;
            case "press" when target?.GetComponent<IPointerDownHandler>() != null:
                // Press and release go straight to the handler with an empty event; they need no
                // entry in Clicks.
                target.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
                break;
            case "release" when target?.GetComponent<IPointerUpHandler>() != null:
                target.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
                break;
            case "hit" when touches:
                // The message goes to the object that owns the collider, normally the ball, and
                // carries a Collision2D with nothing set.
                collider.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
                break;
            case "pass" when target != null && touches:
                // The trigger object gets the passing collider as its argument.
                target.SendMessage("OnTriggerEnter2D", collider);
                break;
            // Invariant culture, so "drag -12.5" parses the same under any locale.
            case "drag" when GameObject.Find("Content") != null && w.Length > 1 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float dx):
                Swipe swipe = GameObject.Find("Content").GetComponent<Swipe>();
                // The content is moved only while scrolling is switched on, and scrolling is
                // switched off again right after the move.
                swipe.Scrolling(true);
                swipe.GetComponent<RectTransform>().anchoredPosition += new Vector2(dx, 0);
                swipe.Scrolling(false);
                break;
            case "show":
                Console.WriteLine("scene " + Engine.SceneName);
                // Only objects active in the hierarchy, in the order they were added to the
                // engine.
                foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
                {
                    Text text = go.GetComponent<Text>();
                    // A registered button prints as [name] even if it has a Text. Other objects
                    // print their text, or else their position with two decimals.
                    Console.WriteLine(Clicks.ContainsKey(go) ? "  [" + go.name + "]" : text != null ? "  " + go.name + ": " + text.text : "  " + go.name + " " + go.transform.position);
                }
                // Prefs print sorted by key, because Engine keeps them in a SortedDictionary.
                Console.WriteLine("prefs " + string.Join(" ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
                break;
            default:
                Console.WriteLine("nothing happens");
                break;
        }
    }

    static void Menu()
    {
        Add<OpenGPS>("OpenGPS");
        // Menu buttons call BUTTON's methods, so a BUTTON is needed even without the game objects.
        BUTTON b = Buttons();
        Button("StartGame", b.StartGame);
        Button("Skins", b.Skins);
        Button("ExitGame", b.ExitGame);
        Button("Achievements", b.achivButton);
        Button("Leaderboard", b.leaderButton);
        MenuUpdate update = Add<MenuUpdate>("MenuUpdate");
        // The volume button shown tells the sound's state; tapping it turns the sound the other way.
        update.VolOn = Button("VolOn", b.VolumeOff);
        update.VolOff = Button("VolOff", b.VolumeOn);
        update.RateApp = Button("RateApp", b.RateApp);
        Add<MenuScore>("MenuScore").ScoreMenu = Add<Text>("Record");
        GameBuy buy = Add<GameBuy>("GameBuy");
        // The no-ads button starts hidden. Its store listener sits on the GameBuy object.
        buy.buttonAds = Button("NoAds", buy.gameObject.AddComponent<BuyNoAds>().BuyProductNoAds, false);
        spawmmenu spawner = Add<spawmmenu>("spawmmenu");
        spawner.gameObject.AddComponent<Collider2D>();
        spawner.Prefabs = Prefabs("BlockMenu");
        GameObject ball = Obj("Ball");
        // The Player tag is what Do uses to find the ball for hit and pass.
        ball.tag = "Player";
        ball.AddComponent<CircleCollider2D>();
        move2 follower = Add<move2>("Follower");
        follower.transform.position = new Vector3(0, -5, 0);
        follower.player = ball.transform;
        follower.speed = 5;
        Add<Vrashenie>("Vrashenie");
    }

    static void Game()
    {
        Camera camera = Add<Camera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        // 0.5625 is 9 / 16, a portrait screen.
        camera.aspect = 0.5625f;
        AudioSource audio = Add<AudioSource>("Audio");
        PressedButton left = Add<PressedButton>("LeftButtonMove");
        PressedButton right = Add<PressedButton>("RightButtonMove");
        BUTTON b = Add<BUTTON>("BUTTON");
        b.LeftB = left.gameObject;
        b.RightB = right.gameObject;
        // Hidden at start, like the pause, restart and continue panels below.
        b.BeginGame = Button("BeginGame", b.BeginGameTutorial, false);
        b.Game = Obj("Game");
        b.RecordAnimation = Obj("RecordAnimation", false);
        b.Score = Obj("Score");
        b.Pause = Button("Pause", b.PauseOpen);
        b.PausePanel = Obj("PausePanel", false);
        // Children of PausePanel, so they are not active in the hierarchy while the panel is
        // hidden.
        Button("PauseContinue", b.PauseContinue, true, b.PausePanel);
        Button("PauseMenu", b.PauseMenu, true, b.PausePanel);
        Button("PauseRestart", b.RestartRestart, true, b.PausePanel);
        GameObject restart = Obj("RestartPanel", false);
        GameObject resume = Obj("ContinuePanel", false);
        Button("Restart", b.RestartRestart, true, restart);
        Button("Menu", b.PauseMenu, true, restart);

        GameObject ball = Obj("Player");
        ball.tag = "Player";
        ball.AddComponent<CircleCollider2D>();
        ball.AddComponent<Rigidbody2D>();
        PlayerController player = ball.AddComponent<PlayerController>();
        // One prefab per Skins entry, in the same order, taken out of the running scene so that
        // only its clones run.
        player.PlayerSkin = Skins.Select(n => Engine.Prefab(new GameObject("Skin" + n))).ToArray();
        foreach (GameObject skin in player.PlayerSkin)
        {
            skin.AddComponent<prefabTouchPlayerGame>().script = new ScriptableObject();
        }
        // Room for a single clone.
        player.Clon = new GameObject[1];
        player.LeftBt = b.LeftB;
        player.RightBt = b.RightB;
        player.ScoreTextRestart = Add<Text>("RestartScore", true, restart);
        player.RecordTextRestart = Add<Text>("RestartRecord", true, restart);
        player.RestartPanel = restart;
        player.ContinuePanel = resume;
        player.Score = b.Score;
        player.Pause = b.Pause;
        player.RecordAnim = b.RecordAnimation;
        player.PausePanel = b.PausePanel;
        player.PLAYER = ball.transform;
        player.GMPlayer = ball;
        player.CubeContinue = Obj("CubeContinue", false);
        player.Sorcesfx = audio;
        player.GameOver = Clip("GameOver");
        Button("NoGameContinue", player.NoGameContinue, true, resume);
        MovePlayerButton move = ball.AddComponent<MovePlayerButton>();
        move.leftButton = left;
        move.rightButton = right;

        score sc = Add<score>("score");
        sc.OpenedSkinSms = Obj("NewSkin", false);
        sc.RecordAnimaton = b.RecordAnimation;
        sc.ScoreText = b.Score.AddComponent<Text>();
        sc.RecordPanelRecord = Add<Text>("ContinueRecord", true, resume);
        sc.RecordPanelScore = Add<Text>("ContinueScore", true, resume);
        sc.AddScore = 2;
        sc.Srcsfx = audio;
        sc.SckinScoreOpen = Clip("NewSkin");
        // Active itself, but hidden while its parent, the continue panel, is.
        sc.CntPnl = Obj("Countdown", true, resume);
        sc.ScoreTextCnt = sc.CntPnl.AddComponent<Text>();
        sc.RestartPanelScore = restart;
        sc.ContinuePanelScore = resume;

        Button("GameContinue", Add<continuegame>("continuegame").GameContinue, true, resume);
        SpawnMap map = Add<SpawnMap>("SpawnMap");
        map.gameObject.AddComponent<Collider2D>();
        map.Prefabs = Prefabs("Block");
        MusicGame music = Add<MusicGame>("MusicGame");
        music.MainC = camera.gameObject;
        music.Sorcesfx = audio;
        music.Music = new[] { Clip("Track1"), Clip("Track2"), Clip("Track3") };
    }

    static void SkinsPlayer()
    {
        // The skins scene has no game objects, so Back uses a BUTTON whose switched objects sit
        // under the hidden holder.
        Button("Back", Buttons().PauseMenu);
        SkinButton choice = Add<SkinButton>("SkinButton");
        // Only the first skin is open from the start.
        choice.ButtonOn = Skins.Select((n, i) => Button(n, () => choice.gameObject.SendMessage(n), i == 0)).ToArray();
        choice.ButtonOff = Skins.Select(n => Obj(n + "Selected", false)).ToArray();
        SkinPlayerOpen byScore = Add<SkinPlayerOpen>("SkinPlayerOpen");
        byScore.Panel = Obj("InfoPanel", false);
        Button("CloseInfo", byScore.PanelClose, true, byScore.Panel);
        // Picks the open buttons by skin index. ScoreSkins[3] is 5, so the fourth entry is the
        // "_Ocean" button.
        byScore.SkinButtonOpen = ScoreSkins.Select(i => choice.ButtonOn[i]).ToArray();
        // Each closed twin, such as "_OceanClosed", opens the info panel when tapped.
        byScore.SkinButtonClose = ScoreSkins.Select(i => Button(Skins[i] + "Closed", byScore.PanelOpen)).ToArray();
        // One Text per closed button, as its child, named for example "_OceanClosedText".
        byScore.SkinButton = byScore.SkinButtonClose.Select(c => Add<Text>(c.name + "Text", true, c)).ToArray();
        AdsSkinOpen byAds = Add<AdsSkinOpen>("AdsSkinOpen");
        byAds.ButtonOpenAds = AdsSkins.Select(i => choice.ButtonOn[i]).ToArray();
        // Closed ad skins also open the info panel of byScore.
        byAds.ButtonCloseAds = AdsSkins.Select(i => Button(Skins[i] + "Closed", byScore.PanelOpen)).ToArray();
        byAds.ButtonCloseAdsText = byAds.ButtonCloseAds.Select(c => Add<Text>(c.name + "Text", true, c)).ToArray();
        Button("AdsViewAll", Add<adsallview>("adsallview").AdsViewAll);
        // Content carries both the RectTransform and the Swipe, which is what the drag command
        // moves and calls.
        Swipe swipe = Obj("Content").AddComponent<RectTransform>().gameObject.AddComponent<Swipe>();
        swipe.scrollRect = Add<ScrollRect>("Scroll View");
        swipe.panCount = 3;
        swipe.panOffset = 50;
        swipe.snapSpeed = 10;
        swipe.scaleOffset = 1;
        // Three page prefabs, "Page1" to "Page3", each outside the running scene and sized 300 by
        // 500.
        swipe.panPrefab = Enumerable.Range(1, 3).Select(i => Engine.Prefab(new GameObject("Page" + i))).ToArray();
        foreach (GameObject page in swipe.panPrefab)
        {
            page.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 500);
        }
    }

    /// <summary>BUTTON for a scene without the game's objects: those it switches are kept under a hidden holder.</summary>
    static BUTTON Buttons()
    {
        BUTTON b = Add<BUTTON>("BUTTON");
        // All eight fields share one object. It is active itself but sits under the inactive
        // "GameOnly" holder, so it stays out of sight whatever BUTTON switches on it.
        b.RightB = b.LeftB = b.BeginGame = b.Game = b.RecordAnimation = b.PausePanel = b.Score = b.Pause = Obj("GameObjects", true, Obj("GameOnly", false));
        return b;
    }

    static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    static T Add<T>(string name, bool active = true, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, active, parent).AddComponent<T>();
    }

    /// <summary>
    /// Registering an object again replaces its earlier action.
    /// </summary>
    static GameObject Button(string name, Action click, bool active = true, GameObject parent = null)
    {
        GameObject button = Obj(name, active, parent);
        Clicks[button] = click;
        return button;
    }

    static GameObject[] Prefabs(string tag)
    {
        // Gives three prefabs named tag plus 1 to 3, each carrying that tag and a Collider2D.
        // Prefabs("Block") gives Block1, Block2 and Block3.
        return Enumerable.Range(1, 3).Select(i => Engine.Prefab(new GameObject(tag + i) { tag = tag })).Select(p => p.AddComponent<Collider2D>().gameObject).ToArray();
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
