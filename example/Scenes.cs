/*
 * Builds each scene in code when Application switches to it. Register maps scene names to builder
 * methods. Each builder first calls Common for the camera, Canvas and button handler, then Game
 * for the pool and pause panel if it is a game, then makes its own objects and wires script fields
 * to them. The static fields camera, canvas and click carry the current scene's objects between
 * these helpers, so Common must run before anything reads them. Objects given to Resources.Add
 * leave the scene and become prefabs that scripts load by name.
 */
using UnityEngine;
using UnityEngine.UI;

// Does what the engine's scene and prefab files would: makes the objects of each scene, adds the
// scripts and fills their public fields. Art is a blank placeholder named after its field.
public class Scenes
{
    /// <summary>
    /// Set anew by Common for each scene; being static, they outlive the switch, so between builds
    /// they still point at the previous scene's objects.
    /// </summary>
    static GameObject camera, canvas;
    static ButtonClick click;

    public static void Register()
    {
        // The keys are the names passed to LoadLevel or LoadLevelAsync; each builder runs after
        // the old scene's objects are gone.
        Application.scenes["01"] = Menu;
        Application.scenes["test"] = Loader;
        Application.scenes["11_putong"] = Dodge;
        Application.scenes["21_2B"] = Catch;
        Application.scenes["31"] = Stack;
        Application.scenes["41"] = Match;
    }

    // What every scene has: the camera with its music, the Canvas with the buttons' script, and
    // the credits panel that ButtonClick hides.
    static void Common()
    {
        camera = Make("Main Camera", null);
        // Camera.main looks the camera up by this tag.
        camera.tag = "MainCamera";
        // A z of -10 keeps the camera in front of the sprites at z 0; ScreenPointToRay starts its
        // rays at the camera's x and y.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        AudioSource music = camera.AddComponent<AudioSource>();
        music.clip = Sound("music");
        // The clip is set before Play because changing the clip clears isPlaying; Play then makes
        // Show list the music.
        music.Play();
        camera.AddComponent<AudioManager>();
        canvas = Make("Canvas", null);
        canvas.AddComponent<AudioSource>();
        click = canvas.AddComponent<ButtonClick>();
        click.Canvas = canvas;
        click.audioClip = Sound("audioClip");
        // Panel_zhizuo hangs under a plain root object instead of the Canvas, and unlike the
        // panels made by Panel it starts shown.
        Make("Panel_zhizuo", Make("GameObject", null)).AddComponent<Image>();
    }

    static void Menu()
    {
        Common();
        click.Panel_xuanguan = Panel("Panel_xuanguan");
        click.Panel_shuoming = Panel("Panel_shuoming");
        // Find only sees active objects, which is why this panel, shown at this point, can be
        // looked up by name.
        click.Panel_zhizuo = GameObject.Find("Panel_zhizuo");
        click.Panel_zuigao = Panel("Panel_zuigao");
        // The board sits on a hidden panel, so its Start and Update wait until the panel is shown.
        Paiming board = click.Panel_zuigao.AddComponent<Paiming>();
        board.s1 = Label("Best_b", click.Panel_zuigao);
        board.s2 = Label("Best_pt", click.Panel_zuigao);
        board.s3 = Label("Best_wy", click.Panel_zuigao);
        board.s4 = Label("Best_f", click.Panel_zuigao);
        board.s5 = Label("Total", click.Panel_zuigao);
        GameObject sound = Make("Sound", canvas);
        sound.AddComponent<Image>();
        SlienceAudio toggle = sound.AddComponent<SlienceAudio>();
        toggle.btn = sound;
        toggle.shengyin1 = Art("shengyin1");
        toggle.shengyin2 = Art("shengyin2");
    }

    static void Loader()
    {
        Common();
        testLoading loading = Make("testLoading", canvas).AddComponent<testLoading>();
        loading.progressSlider = Make("Slider", canvas).AddComponent<Slider>();
        loading.tex = Label("Text", canvas);
    }

    // The dodge game: hats fall on the player, who runs until one hits.
    static void Dodge()
    {
        Common();
        Game();
        // At y -3.5 the player's 1.5-unit box reaches down to -4.25, just above the top of the
        // floor Cube's box at -4.5.
        GameObject player = Thing("Player", 0, -3.5f);
        Box(player, 1, 1.5f, true);
        player.AddComponent<pt_PlayerMove>();
        player.AddComponent<pt_AndroidPlayMove>();
        pt_PlayerAttack attack = player.AddComponent<pt_PlayerAttack>();
        attack.shibai = Art("shibai");
        Box(Thing("Cube", 0, -5), 20, 1, false);
        Make("DropHat", null).AddComponent<DropHat>();
        pt_UI timer = Make("pt_UI", null).AddComponent<pt_UI>();
        timer.timeText = Label("Time", canvas);
        pt_Score score = Make("pt_Score", null).AddComponent<pt_Score>();
        score.pt_PA = attack;
        // The score and the timer share one Time label, so both write to the same Text.
        score.timeText = timer.timeText;
        score.panel = Panel("Panel_End");
        score.Score = Label("Score", score.panel);
        score.MaxScore = Label("MaxScore", score.panel);
        score.word = Label("Word", score.panel);
        score.camera = camera;
        score.m2 = Sound("m2");
        GameObject hat = Thing("Hat", 0, 0);
        hat.tag = "Hat";
        Box(hat, 1, 1, true);
        hat.AddComponent<HatDestroy>().red = Art("red");
        // Resources.Add takes the hat out of the scene, so its scripts don't run; it only serves
        // as the prefab named Hat until it is instantiated.
        Resources.Add(hat);
    }

    // The catch game: caught hats stack on the player, a red one wipes the stack.
    static void Catch()
    {
        Common();
        Game();
        GameObject player = Thing("Player", 0, -3.5f);
        Box(player, 1.5f, 1.5f, true);
        B_AddHat stack = player.AddComponent<B_AddHat>();
        // hatPlace is a child at the player's position; because a child's position is its parent's
        // plus its local one, it moves with the player.
        stack.hatPlace = Make("hatPlace", player);
        player.AddComponent<pt_PlayerMove>();
        player.AddComponent<pt_AndroidPlayMove>();
        Box(Thing("Cube", 0, -5), 20, 1, false);
        B_UI timer = Make("B_UI", null).AddComponent<B_UI>();
        timer.timeText = Label("Time", canvas);
        // The pause handler gets the same timer that the spawner and the score use.
        click.b_UI = timer;
        B_DropHat drop = Make("B_DropHat", null).AddComponent<B_DropHat>();
        drop.HatDrop = drop.gameObject;
        drop.b_UI = timer;
        B_Score score = Make("B_Score", null).AddComponent<B_Score>();
        score.b_UI = timer;
        score.b_AH = stack;
        score.panel = Panel("Panel_End");
        score.hatCount = Label("Count", score.panel);
        score.MaxScore = Label("MaxScore", score.panel);
        score.word = Label("Word", score.panel);
        score.Camera = camera;
        score.m2 = Sound("m2");
        foreach (string name in new[] { "Hat 1", "RedHat" })
        {
            GameObject hat = Thing(name, 0, 0);
            hat.tag = name == "RedHat" ? "RadHat" : "Hat";
            Box(hat, 1, 1, true);
            hat.AddComponent<B_Destroy>();
            Resources.Add(hat);
        }
        // addHat is a prefab with a sprite only, and has no collider or script.
        Resources.Add(Thing("addHat", 0, 0));
    }

    // The stack game: the pulsing hat drops a copy on the stack; one wider than the last misses.
    static void Stack()
    {
        Common();
        Game();
        camera.transform.position = new Vector3(0, 1, -10);
        GameObject hat = Thing("Hat", 0, 2);
        hat.transform.localScale = new Vector3(1, 0.4f, 1);
        // The clip pulses the width: x scale = 1 + 0.5 sin(pi t) over played time t, so it is 1.5
        // at t = 0.5 s and 0.5 at t = 1.5 s, a 2 s cycle.
        hat.AddComponent<Animator>().clip = t => hat.transform.localScale = new Vector3(1 + 0.5f * System.MathF.Sin(System.MathF.PI * t), 0.4f, 1);
        hat.AddComponent<AniSpeed>();
        GameObject player = Thing("Player", 0, -3);
        // The base carries WY_HAT, the same tag as the WY_RedHat prefab made below.
        player.tag = "WY_HAT";
        Box(player, 4, 1, false);
        GameObject down = Make("Down", canvas);
        down.AddComponent<LineRenderer>();
        WY_MakeHat make = down.AddComponent<WY_MakeHat>();
        make.btn = down.AddComponent<Button>();
        make.Hat = hat;
        make.HatCircle = Make("HatCircle", null);
        make.Lin = Make("Lin", null);
        make.Lin.AddComponent<LineRenderer>();
        make.Camera = camera;
        make.txt = Label("Score", canvas);
        make.sp = Art("sp");
        make.Player = player;
        // The chained assignment gives the player's renderer and spr1 one and the same sprite.
        make.spr1 = player.GetComponent<SpriteRenderer>().sprite = Art("spr1");
        make.spr2 = Art("spr2");
        // ButtonClick gets the same Button as WY_MakeHat, so disabling it from either script also
        // stops Program's press on Down.
        click.btn = make.btn;
        UpMove up = down.AddComponent<UpMove>();
        up.WY_MH = make;
        up.Camera = camera;
        up.Hat = hat;
        up.Background = Thing("Background", 0, 0);
        WY_UI ui = Make("WY_UI", null).AddComponent<WY_UI>();
        ui.WY_M = make;
        ui.panel = Panel("Panel_End");
        ui.tex_Score = Label("EndScore", ui.panel);
        ui.tex_MaxScore = Label("MaxScore", ui.panel);
        ui.word = Label("Word", ui.panel);
        ui.camera = camera;
        ui.m2 = Sound("m2");
        GameObject drop = Thing("WY_RedHat", 0, 0);
        drop.tag = "WY_HAT";
        // This drop prefab has a solid 3.4 by 3 box and a Rigidbody, unlike the trigger hats of
        // the other games.
        Box(drop, 3.4f, 3, false);
        drop.AddComponent<Rigidbody>();
        Resources.Add(drop);
        Resources.Add(Thing("L_Pen", 0, 0));
        Resources.Add(Thing("R_Pen", 0, 0));
    }

    // The match game: tap falling coins; landed ones stack at the right, and runs of a colour clear.
    static void Match()
    {
        Common();
        Game();
        GameObject floor = Thing("Floor", -1.25f, -2.5f);
        floor.tag = "Floor";
        Box(floor, 17.5f, 0.4f, false);
        Four_MakeHat maker = Make("Four_MakeHat", null).AddComponent<Four_MakeHat>();
        Four_ClickHat clicker = Make("Four_ClickHat", null).AddComponent<Four_ClickHat>();
        // A bit mask for layer 8: 1 << 8 = 256, matching the layer set on each coin below.
        clicker.mask = 1 << 8;
        clicker.audioSouse = clicker.gameObject.AddComponent<AudioSource>();
        clicker.clickAudio = Sound("clickAudio");
        Four_Audio clear = Make("Four_Audio", null).AddComponent<Four_Audio>();
        clear.audioSource = clear.gameObject.AddComponent<AudioSource>();
        clear.clip = Sound("clip");
        Four_UI ui = Make("Four_UI", null).AddComponent<Four_UI>();
        ui.tex = Label("Score", canvas);
        // The spawner and the UI share one end panel.
        ui.panel = maker.Panel = Panel("Panel_End");
        ui.CurTex = Label("EndScore", ui.panel);
        ui.MaxScore_f = Label("MaxScore", ui.panel);
        ui.camera = camera;
        ui.m2 = Sound("m2");
        string[] tags = { "RedHat", "GreenHat", "OrangeHat", "BlueHat", "YellowHat" };
        for (int i = 0; i < tags.Length; i++)
        {
            // Prefabs are named 1 to 5, one per colour: i = 0 gives prefab 1 tagged RedHat, and i
            // = 4 gives 5 tagged YellowHat.
            GameObject coin = Thing((i + 1).ToString(), 0, 0);
            coin.tag = tags[i];
            coin.layer = 8;
            Box(coin, 1, 0.5f, true);
            coin.AddComponent<Four_DestroyHat>();
            Resources.Add(coin);
        }
    }

    // What every game has: the pool and the pause panel.
    static void Game()
    {
        Make("Pool", null).AddComponent<Pool>();
        click.Panel_Stop = Panel("Panel_Stop");
    }

    // An object with a sprite of its own name.
    static GameObject Thing(string name, float x, float y)
    {
        GameObject go = Make(name, null);
        go.transform.position = new Vector3(x, y, 0);
        // The sprite is named after the object, so Show prints the object's own name as its
        // sprite.
        go.AddComponent<SpriteRenderer>().sprite = Art(name);
        return go;
    }

    static void Box(GameObject go, float width, float height, bool trigger)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, 1);
        box.isTrigger = trigger;
    }

    static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            // The parent setter keeps the world position, so the local position is zeroed
            // afterwards to put the child at its parent's position.
            go.transform.parent = parent.transform;
            go.transform.localPosition = Vector3.zero;
        }
        return go;
    }

    // A hidden UI panel under the Canvas.
    static GameObject Panel(string name)
    {
        GameObject panel = Make(name, canvas);
        panel.AddComponent<Image>();
        // Hidden panels and everything under them are left out of Find and FindObjectsOfType, and
        // their scripts don't run until shown.
        panel.SetActive(false);
        return panel;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static Sprite Art(string name)
    {
        Sprite sprite = new Sprite();
        // Object.ToString gives the name, so this is what Show prints.
        sprite.name = name;
        return sprite;
    }

    static AudioClip Sound(string name)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }
}
