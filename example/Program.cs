// Plays the Unity player's part on the engine stand-in: builds the game's scenes in code, runs frames and delivers
// taps read from standard input. Its one setting, the first argument, is the base address of the game's web host.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene builders: each lambda runs when its scene loads, after every object that is not kept has
/// been destroyed.
/// </summary>
public static class Scenes
{
    public static void Register(string host)
    {
        Player.Register("splash", () => Add<splashscreen>("Splash").nextscene = "menu");
        Player.Register("menu", () =>
        {
            Add<DontDestroyInter>("Online").url = host + "/online.txt";
            var gate = Add<aktifatautidak>("Gate");
            gate.url = host + "/aktif.txt";
            // Both panels start inactive, and GameObject.Find only sees active objects, so the
            // gate can reach them only through these fields.
            gate.PANELASLI = Hidden("RealPanel");
            gate.PANELPALSU = Hidden("FakePanel");
            Add<Text>("News").gameObject.AddComponent<adaupdategak>().url = host + "/update.txt";
            Add<ratingprefab>("Rate");
            Add<clickToShowBanner>("ShowBanner");
            Add<clickToHideBanner>("HideBanner");
            Add<clickToShowMargin>("Margin");
            Add<clickToShowMarginAndThenAlign>("MarginAlign");
            Add<clickToShowRules>("Rules");
            Add<AdmobVNTIS>("Ads").gameObject.AddComponent<AdmobVNTIS_Interstitial>();
            var loader = Add<clicktoloadinterstitial>("AdLoader");
            loader.url = host + "/ad1.txt";
            loader.url2 = host + "/ad2.txt";
            loader.url3 = host + "/ad3.txt";
            loader.url4 = host + "/ad4.txt";
            Add<Text>("About").gameObject.AddComponent<DEKRIPSI>().scene = "levels";
            // The countdown writes to the Text beside it, starting from 5 seconds, and objeknya
            // points back at the same object, so it hides itself.
            var popup = Add<Text>("Popup").gameObject.AddComponent<closeotomatisdalam>();
            popup.berapadetik = 5;
            popup.TEXTUI = true;
            popup.objeknya = popup.gameObject;
            Add<mainmenuaktiflevelberapa>("Music");
        });
        Player.Register("levels", () =>
        {
            var fade = Hidden("Fade");
            // Three levels, each with a select button and its Lock object, and a star Image with
            // its Done object. For n = 2 these are Level2, Lock2, Star2 and Done2, and all of them
            // share one hidden Fade.
            for (int n = 1; n <= 3; n++)
            {
                var level = Select(Add<bintangselectlevel>("Level" + n), n, "Lock");
                level.levellogic = true;
                level.FADEOUTBLACK = fade;
                Select(Add<Image>("Star" + n).gameObject.AddComponent<bintangselectlevel>(), n, "Done").bintang = true;
            }
            Add<DEKRIPSI>("Back").scene = "menu";
        });
        Player.Register("gameplay", () =>
        {
            Add<aktiflevelberapa>("Level");
            var score = Add<Text>("Score").gameObject.AddComponent<scorelevel>();
            Add<Image>("Bar").gameObject.AddComponent<scorepalsu>();
            Collider("Ice", "Untagged", 0).AddComponent<ESBATU>();
            // This is read while the scene is built, so the level saved by the select screen sets
            // the layout. "level2" gets Mark1 to Mark3 at x 2, 3 and 4; any other level gets marks
            // at x 2 to 6; the Goal is always at x 8.
            int marks = PlayerPrefs.GetString("levelberapa") == "level2" ? 3 : 5;
            for (int k = 1; k <= marks; k++) Collider("Mark" + k, "penentu", k + 1).AddComponent<penentu>();
            Collider("Goal", "pendetek", 8);
            score.SkorPenentu = Hidden("Result");
            score.WIN = Hidden("Win");
            score.LOSE = Hidden("Lose");
            Add<DEKRIPSI>("Back").scene = "levels";
            // Called last, once the three panels are set, and before any Awake or Start, which
            // only run from the next frame.
            score.MULAIAKTIFPLAYERPREF();
        });
        Player.Register("gametest", () =>
        {
            new GameObject("FakeGame");
            Add<DEKRIPSI>("Back").scene = "menu";
        });
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// Colliders differ only in x. With y at 0, two of them touch when their x values are less than
    /// 1 apart, so Ice touches Mark1 at x 2 once its x is between 1 and 3.
    /// </summary>
    static GameObject Collider(string name, string tag, float x)
    {
        var collider = new GameObject(name) { tag = tag };
        collider.transform.position = new Vector3(x, 0, 0);
        collider.AddComponent<Collider2D>();
        return collider;
    }

    static bintangselectlevel Select(bintangselectlevel select, int n, string shown)
    {
        select.scorelevelberapa = "level" + n;
        select.selectlevelsementara = n;
        select.Objectnya = new GameObject(shown + n);
        return select;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        Application.identifier = "com.example.iceslide";
        Scenes.Register(args[0]);
        Player.Play("splash");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // "wait 0.5" runs Math.Round(0.5 × 60) = 30 frames. The invariant culture keeps the
            // decimal point a dot whatever the machine's locale.
            if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                Player.Run(seconds);
            else if (words.Length is 2 or 3 && words[0] == "tap")
            {
                // "tap Name Method" sends Method, or OnMouseDown when none is given, to every
                // behaviour on the first active object of that name.
                var target = GameObject.Find(words[1]);
                if (target == null) Console.WriteLine("no active object " + words[1]);
                else target.SendMessage(words.Length == 3 ? words[2] : "OnMouseDown");
            }
            else Console.WriteLine("unknown line: " + line);
            // After every input line, known or not, each active object is listed in creation
            // order.
            foreach (var g in GameObject.FindObjectsOfType<GameObject>()) Console.WriteLine("  " + g.name + Show(g));
        }
    }

    /// <summary>
    /// Only the first match counts: a Text's text, else an Image's fill, else a collider's x, else
    /// nothing.
    /// </summary>
    static string Show(GameObject g)
    {
        if (g.GetComponent<Text>() is Text text) return ": " + text.text;
        if (g.GetComponent<Image>() is Image image) return ": " + image.fillAmount;
        return g.GetComponent<Collider2D>() != null ? ": x " + g.transform.position.x : "";
    }
}
