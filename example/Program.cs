// The start of the game here. Unity cannot run on this machine, so this host plays Unity's part,
// and no more, over the stand-in in stubs/UnityEngine: it builds each scene in code from the real
// components (no scene files; textures are blank placeholders that carry a name), runs the frames,
// and turns typed commands into mouse and trigger messages. After each command it prints what the
// screen shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host host = new Host(Console.Out);
        for (string line; (line = Console.ReadLine()) != null;) host.Run(line);
    }
}

public class Host
{
    class Coroutine
    {
        public GameObject owner;
        public IEnumerator routine;
        public double resumeAt;
    }

    readonly TextWriter output;

    readonly List<Coroutine> coroutines = new List<Coroutine>();

    readonly HashSet<Component> started = new HashSet<Component>();

    double time;

    GameObject mouse;

    /// <summary>
    /// Starts the game at scene 0 and prints it.
    /// </summary>
    public Host(TextWriter output)
    {
        this.output = output;
        GameObject.scene.Clear();
        Application.buildScene = Build;
        Application.LoadLevel(0);
        Print();
    }

    /// <summary>
    /// Carries out one typed command, then prints the screen.
    /// </summary>
    public void Run(string command)
    {
        string[] words = command.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0) return;
        StartNew();
        string verb = words[0], name = words.Length > 1 ? words[1] : "";
        GameObject target = GameObject.Find(name);
        if (verb == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            for (int frame = (int) Math.Round(seconds / Time.deltaTime); frame > 0; frame--) Frame();
        else if (verb == "exit") Over(null);
        else if (verb is "over" or "down" or "fall" or "invisible" && target == null) output.WriteLine("no object named " + name);
        else if (verb == "over") Over(target);
        else if (verb == "down")
        {
            if (Shown(target)) Send(target, "OnMouseDown");
        }
        else if (verb == "fall")
        {
            GameObject trigger = GameObject.Find("killer");
            Component collider = target.GetComponent(typeof(Collider));
            if (trigger == null || collider == null) output.WriteLine(name + " cannot fall into a killer here");
            else Send(trigger, "OnTriggerEnter", collider);
        }
        else if (verb == "invisible") Send(target, "OnBecameInvisible");
        else output.WriteLine("unknown command: " + command);
        Print();
    }

    /// <summary>
    /// Start once for each component that has not started, as Unity does before a scene's first
    /// frame takes input.
    /// </summary>
    void StartNew()
    {
        foreach (GameObject gameObject in GameObject.scene.ToList())
            foreach (Component component in gameObject.components.ToList())
                if (GameObject.scene.Contains(gameObject) && started.Add(component)) Call(component, "Start");
    }

    /// <summary>
    /// One frame: Start for new components, Update, OnMouseOver on the object under the mouse, then
    /// the coroutines whose wait is over. A coroutine ends with its object.
    /// </summary>
    void Frame()
    {
        time += Time.deltaTime;
        StartNew();
        foreach (GameObject gameObject in GameObject.scene.ToList())
            foreach (Component component in gameObject.components.ToList())
                if (GameObject.scene.Contains(gameObject) && started.Contains(component)) Call(component, "Update");

        if (Shown(mouse)) Send(mouse, "OnMouseOver");
        foreach (Coroutine coroutine in coroutines.ToList())
            if (!GameObject.scene.Contains(coroutine.owner)) coroutines.Remove(coroutine);
            else if (coroutine.resumeAt <= time + 1e-6) Resume(coroutine);
    }

    void Resume(Coroutine coroutine)
    {
        if (coroutine.routine.MoveNext()) coroutine.resumeAt = time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0f);
        else coroutines.Remove(coroutine);
    }

    void Over(GameObject target)
    {
        if (mouse != target && Shown(mouse)) Send(mouse, "OnMouseExit");
        mouse = target;
    }

    /// <summary>
    /// Whether the object is in the scene and takes mouse messages: a hidden GUITexture takes none.
    /// </summary>
    static bool Shown(GameObject target) =>
        target != null && GameObject.scene.Contains(target) && (target.GetComponent(typeof(GUITexture)) as GUITexture)?.enabled != false;

    void Send(GameObject target, string message, params object[] args)
    {
        foreach (Component component in target.components.ToList()) Call(component, message, args);
    }

    /// <summary>
    /// Calls the component's method of that name, if it has one; one that returns IEnumerator runs
    /// on as a coroutine of the component's object.
    /// </summary>
    void Call(Component component, string message, params object[] args)
    {
        MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.Instance);
        if (method == null || method.GetParameters().Length != args.Length) return;
        if (method.Invoke(component, args) is IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = component.gameObject, routine = routine };
            coroutines.Add(coroutine);
            Resume(coroutine);
        }
    }

    /// <summary>
    /// Builds scene index from the real components, as the game's scenes hold them, then wakes
    /// the new components.
    /// </summary>
    void Build(int index)
    {
        int first = GameObject.scene.Count;
        if (index == 0)
        {
            GameObject player = new GameObject("musicplayer");
            player.AddComponent<AudioSource>().Play();
            player.AddComponent<musicplayer>();
            GameObject logo = new GameObject("logo");
            logo.AddComponent<Renderer>().material.color.a = 0f;
            logo.AddComponent<tk>();
        }
        else if (index == 1) new GameObject("loading").AddComponent<loading>();
        else if (index == 2)
        {
            Texture2D @lock = Texture("lock");
            Transform[] cube = new Transform[16];
            Texture[] textures = new Texture[16];
            for (int i = 0; i < 16; i++)
            {
                GameObject tile = new GameObject("tile" + (i + 1));
                tile.AddComponent<Renderer>().material.mainTexture = @lock;
                tile.AddComponent<Collider>();
                chooseLevel choose = tile.AddComponent<chooseLevel>();
                choose.@lock = @lock;
                choose.loadlevel = i + 3;
                choose.transform.localScale = new Vector3(0.95f, 0.95f, 1f);
                cube[i] = choose.transform;
                textures[i] = Texture("level" + (i + 1));
            }

            scenes levels = new GameObject("scenes").AddComponent<scenes>();
            (levels.cube, levels.textures) = (cube, textures);

            GameObject newGame = new GameObject("startnewgame");
            newGame.AddComponent<GUIText>();
            newGame.AddComponent<startnewgame>();
            GameObject title = new GameObject("title");
            title.AddComponent<GUIText>();
            title.AddComponent<guitextcolor>().color = new Color(1f, 0.5f, 0f, 1f);
            MusicSwitch();
        }
        else Level();

        foreach (GameObject gameObject in GameObject.scene.Skip(first).ToList()) Send(gameObject, "Awake");
    }

    static void Level()
    {
        for (int i = 1; i <= 3; i++)
        {
            GameObject block = new GameObject("block" + i);
            block.AddComponent<AudioSource>();
            block.AddComponent<Collider>();
            block.AddComponent<click>();
        }

        foreach ((string name, string tag) in new[] { ("red1", "bad"), ("red2", "bad"), ("green1", "good") })
        {
            GameObject bird = new GameObject(name) { tag = tag };
            bird.AddComponent<Collider>();
            bird.AddComponent<birdDestroy>();
        }

        killer trigger = new GameObject("killer").AddComponent<killer>();
        trigger.reds = 2;
        trigger.nextlevel = Overlay("nextlevel", false);
        nextlevel next = trigger.nextlevel.gameObject.AddComponent<nextlevel>();
        (next.textura, next.texturaover) = (Texture("nextlevel"), Texture("nextlevelover"));
        trigger.congratulations = Overlay("congratulations", false);
        trigger.failed = Overlay("failed", false);
        restart again = Overlay("restart", true).gameObject.AddComponent<restart>();
        (again.textura, again.texturaover) = (Texture("restart"), Texture("restartover"));
        selectlevel select = Overlay("selectlevel", true).gameObject.AddComponent<selectlevel>();
        (select.textura, select.texturaover) = (Texture("selectlevel"), Texture("selectlevelover"));
        MusicSwitch();
    }

    static void MusicSwitch()
    {
        GameObject button = new GameObject("musicswitch");
        button.AddComponent<GUITexture>();
        musicswitch music = button.AddComponent<musicswitch>();
        (music.texture, music.textureover, music.textureoff) = (Texture("music"), Texture("musicover"), Texture("musicoff"));
    }

    static GUITexture Overlay(string name, bool shown)
    {
        GUITexture overlay = new GameObject(name).AddComponent<GUITexture>();
        overlay.texture = Texture(name);
        overlay.enabled = shown;
        return overlay;
    }

    static Texture2D Texture(string name) => new Texture2D { name = name };

    /// <summary>
    /// The screen's stand-in: the scene, the saved values, then each object with what it shows.
    /// </summary>
    void Print()
    {
        output.WriteLine($"scene {Application.loadedLevel}, killredlevel {PlayerPrefs.GetInt("killredlevel")}, contAd {PlayerPrefs.GetInt("contAd")}");
        foreach (GameObject gameObject in GameObject.scene)
        {
            List<string> shows = new List<string>();
            foreach (Component component in gameObject.components)
                if (component is GUITexture picture) shows.Add($"texture {picture.texture?.name ?? "none"} {(picture.enabled ? "shown" : "hidden")}");
                else if (component is Renderer renderer)
                    shows.Add($"texture {renderer.material.mainTexture?.name ?? "none"}, alpha {Number(renderer.material.color.a)}, scale {Number(component.transform.localScale.x)}");
                else if (component is GUIText text) shows.Add($"text colour {Number(text.material.color.r)} {Number(text.material.color.g)} {Number(text.material.color.b)}");
                else if (component is AudioSource sound) shows.Add(sound.isPlaying ? "sound playing" : "sound off");
            output.WriteLine($"  {gameObject.name}: {string.Join(", ", shows)}".TrimEnd(' ', ':'));
        }
    }

    static string Number(float value) => value.ToString("0.00", CultureInfo.InvariantCulture);
}
