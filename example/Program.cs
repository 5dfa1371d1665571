// The start: the host's part of the engine. It builds the two scenes (0 the menu, 1 the game) with the objects
// that src/ looks up or is wired to, runs the stand-in's frames, hands in the input lines that README.md lists,
// and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Boot();
        Engine.Run(1);
        Console.WriteLine(Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Line(line);
            Console.WriteLine(Screen());
        }
    }

    public static void Boot() => Engine.Boot(Menu, Game);

    public static void Line(string line)
    {
        var words = line.Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        if (int.TryParse(line, out var frames)) Engine.Run(frames);
        else if (line == "touch" || line == "release") Input.touchCount = line == "touch" ? 1 : 0;
        else if (words[0] == "tilt") Input.acceleration = new Vector3(float.Parse(rest, CultureInfo.InvariantCulture), 0f, 0f);
        else if (line == "offline") Application.internetReachability = NetworkReachability.NotReachable;
        else if (line == "online") Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        else Press(words[0], rest);
    }

    /// <summary>A button or slider event: the public method of that name on a behaviour of the scene, then one frame.</summary>
    static void Press(string name, string argument)
    {
        foreach (var behaviour in Engine.scene.SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            var method = behaviour.GetType().GetMethod(name);
            if (method == null || method.DeclaringType != behaviour.GetType()) continue;
            method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { argument });
            Engine.Run(1);
            return;
        }
        Console.WriteLine("no such button: " + name);
    }

    /// <summary>Each active UI object, a line each, and the position of the object tagged Player.</summary>
    public static string Screen()
    {
        var lines = Engine.scene.Where(g => g.activeInHierarchy).Select(g =>
            g.GetComponent<Text>() is Text text ? $"{g.name}: {text.text}"
            : g.GetComponent<Slider>() is Slider slider ? $"{g.name}: {slider.value:F2}"
            : g.transform is RectTransform ? g.name : null).Where(l => l != null).ToList();
        var player = GameObject.FindGameObjectWithTag("Player");
        if (player != null) lines.Add("Player: " + player.transform.position);
        return string.Join(Environment.NewLine, lines);
    }

    static void Menu()
    {
        var menu = new GameObject("menu").AddComponent<menumanager>();
        menu.plane = new GameObject("plane");
        menu.highscore = Label("highscore");
        menu.coinstext = Label("coinstext");
        menu.panel = new GameObject("panel").AddComponent<RectTransform>();
        menu.classiscore = Label("classiscore", "", menu.panel);
        menu.normalone = Label("normalone", "post your record?", menu.panel);
        menu.succesone = Label("succesone", "record posted", menu.panel);
        menu.warningpanel = new GameObject("warningpanel").AddComponent<RectTransform>();
        menu.gameObject.AddComponent<banner>();
        menu.gameObject.AddComponent<exitad>();
    }

    static void Game()
    {
        var charr = Make("charr", 0f, 1000f, 0f);
        charr.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        var boy = Make("boy", 0f, 1000f, 0f, "Player", 0.1f);
        boy.transform.rotation = charr.transform.rotation;
        boy.transform.SetParent(charr.transform);
        var controls = boy.AddComponent<flyingcontrols>();
        controls.glider = Make("glider", 0f, 1000.14f, -0.08f).transform;
        controls.charr = charr.transform;
        controls.fourx = Label("fourx", "4x");
        controls.upslider = new GameObject("upslider").AddComponent<Slider>();
        controls.downslider = new GameObject("downslider").AddComponent<Slider>();

        var hud = new GameObject("hud").AddComponent<hudmanager>();
        hud.health = new GameObject("health").AddComponent<Slider>();
        hud.cointext = Label("cointext");
        hud.scoretext = Label("scoretext");
        hud.highscoretext = Label("highscoretext");
        hud.gameObject.AddComponent<linker>();

        var camera = Make("camera", 0f, 1000.7f, 2f).AddComponent<followboy>();
        camera.boy = boy;
        camera.plane = Make("plane", 0f, 0f, 0f);
        camera.plane1 = Make("plane1", 0f, 0f, -34f);
        var spawner = camera.gameObject.AddComponent<former>();
        spawner.dragon = Prefab("dragon", "Finish", 0.5f);
        spawner.dragon.AddComponent<dragonmove>();
        spawner.coins = Prefab("coins", "coin", 0.1f);
        spawner.coins.AddComponent<coinsrotate>();
        spawner.apple = Prefab("apple", "apple", 0.1f);
        spawner.strawberry = Prefab("strawberry", "strawberry", 0.1f);
        spawner.applegreen = Prefab("applegreen", "greenapple", 0.1f);
        spawner.yellowapple = Prefab("yellowapple", "yellowapple", 0.1f);

        var spider = Make("spider", 0f, 1000f, -6f, "Finish", 0.2f);
        spider.AddComponent<Rigidbody>();
        spider.AddComponent<spiderswing>();
    }

    static GameObject Make(string name, float x, float y, float z, string tag = "Untagged", float radius = 0f)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y, z);
        if (radius > 0f) made.AddComponent<Collider>().radius = radius;
        return made;
    }

    /// <summary>Kept out of the scene, so that only its copies run.</summary>
    static GameObject Prefab(string name, string tag, float radius)
    {
        var prefab = Make(name, 0f, 0f, 0f, tag, radius);
        prefab.AddComponent<deleteprefab>();
        Engine.scene.Remove(prefab);
        return prefab;
    }

    static Text Label(string name, string text = "", Transform parent = null)
    {
        var label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        if (parent != null) label.transform.SetParent(parent);
        return label;
    }
}
