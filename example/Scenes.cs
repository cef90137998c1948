using UnityEngine;
using UnityEngine.UI;

// Does what the engine's scene and prefab files would: makes the objects of each scene, adds the
// scripts and fills their public fields. Art is a blank placeholder named after its field.
public class Scenes
{
    static GameObject camera, canvas;
    static ButtonClick click;

    public static void Register()
    {
        Application.scenes["01"] = Menu;
        Application.scenes["test"] = Loader;
    }

    // What every scene has: the camera with its music, the Canvas with the buttons' script, and
    // the credits panel that ButtonClick hides.
    static void Common()
    {
        camera = Make("Main Camera", null);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        AudioSource music = camera.AddComponent<AudioSource>();
        music.clip = Sound("music");
        music.Play();
        camera.AddComponent<AudioManager>();
        canvas = Make("Canvas", null);
        canvas.AddComponent<AudioSource>();
        click = canvas.AddComponent<ButtonClick>();
        click.Canvas = canvas;
        click.audioClip = Sound("audioClip");
        Make("Panel_zhizuo", Make("GameObject", null)).AddComponent<Image>();
    }

    static void Menu()
    {
        Common();
        click.Panel_xuanguan = Panel("Panel_xuanguan");
        click.Panel_shuoming = Panel("Panel_shuoming");
        click.Panel_zhizuo = GameObject.Find("Panel_zhizuo");
        click.Panel_zuigao = Panel("Panel_zuigao");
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

    static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    // A hidden UI panel under the Canvas.
    static GameObject Panel(string name)
    {
        GameObject panel = Make(name, canvas);
        panel.AddComponent<Image>();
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
