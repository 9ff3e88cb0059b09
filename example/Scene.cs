/*
 * Builds the menu or level scene by making one GameObject per script and filling each script's
 * public fields by reflection with placeholder objects, then runs the first frame. Click, Wait and
 * Show all act on whatever Engine.Objects holds. Wait is where a scene switch happens: a script
 * sets Application.levelToLoad, where -1 means none, and the switch takes place after the frame
 * that set it. Load clears that request before its first frame, so only requests from the new
 * scene's scripts count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes from the real scripts, as the engine loads them, and sends taps and
/// frames to them.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The scene runs at 50 frames a second, so Wait(1) runs 50 frames.
    /// </summary>
    public const float FrameLength = 1f / 50f;
    /// <summary>
    /// A scene number in Application.levelToLoad indexes this array: 0 is menu and 1 is level.
    /// </summary>
    static readonly string[] Names = { "menu", "level" };
    /// <summary>
    /// These are field names, matched in Inactive against the part after "Class."; array elements
    /// such as "dailyBonus[0]" therefore do not match.
    /// </summary>
    static readonly string[] Animated = { "creditPanel", "settingPanel", "dailyBonus" };
    /// <summary>
    /// The length of every filled GameObject[] and Material[]; a script indexing 30 or beyond
    /// throws.
    /// </summary>
    const int ArrayLength = 30;

    /// <summary>Loads scene "menu" (0) or "level" (1) and runs its first frame, which runs Start.</summary>
    public static void Load(string name)
    {
        // The old scene is unloaded first, so its scripts get OnDisable and OnDestroy and their
        // coroutines and invokes stop before any new object exists.
        Engine.Unload();
        // The camera is made and tagged before the scripts so that Fill can hand it to their
        // Camera fields through Camera.main.
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>();
        if (name == "menu")
        {
            foreach (var type in new[] { typeof(MainMenuUI), typeof(SpinWheel), typeof(EnergyTimer), typeof(RewardedVid),
                typeof(InappPurchases), typeof(GambitADS), typeof(MissionController), typeof(WeaponUpgradation),
                typeof(TextArray), typeof(TextArray1), typeof(StartAppBackPlugin) })
            {
                Add(type);
            }
            Find<TextArray1>().GetComponent<Text>().text = "Complete missions to earn stars";
        }
        else if (name == "level")
        {
            var game = (GameController)Add(typeof(GameController));
            // Add fills only the script it creates, so EnemiesSpawn is filled here by hand. Its
            // spawner object was made inactive by Fill, so EnemiesSpawn gets no Start or Update
            // until a script activates it.
            Fill(game.spawner.AddComponent<EnemiesSpawn>());
            Add(typeof(AudioActive));
            ((CountDown)Add(typeof(CountDown))).timeAllowed = 300;
            Add(typeof(RotationHelper));
            var wall = new GameObject("wall");
            wall.transform.position = new Vector3(400, 240, 10);
            wall.transform.localScale = new Vector3(400, 240, 1);
            wall.AddComponent<MeshCollider>();
            wall.AddComponent<Renderer>().material = new Material { name = "wall", mainTexture = new Texture2D(64, 64) };
            wall.AddComponent<Paint>();
        }
        else
        {
            throw new ArgumentException("no scene " + name + "; there are menu and level");
        }
        // This drops any earlier request; Wait then checks after each frame for a request made by
        // the new scene's scripts.
        Application.levelToLoad = -1;
        // In this first frame every active script gets Start before its first Update; CountDown,
        // for example, reads the timeAllowed of 300 set above.
        Engine.Frame(FrameLength);
    }

    /// <summary>The script of that type in the loaded scene.</summary>
    public static T Find<T>() where T : class
    {
        // Searches objects in creation order and returns null when none carries a T.
        return Engine.Objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    /// <summary>A button's tap: calls a public method of a scene script, named "Class.Method".</summary>
    public static void Click(string target, string arg = null)
    {
        var parts = target.Split('.');
        // Only the first MonoBehaviour on each object is compared, by its short type name.
        var script = Engine.Objects.Select(g => g.GetComponent<MonoBehaviour>()).FirstOrDefault(c => c != null && c.GetType().Name == parts[0])
            ?? throw new ArgumentException("no " + parts[0] + " in this scene");
        // A target with no dot throws IndexOutOfRangeException at parts[1]. If several public
        // overloads share the name, GetMethod throws AmbiguousMatchException.
        var method = script.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance)
            ?? throw new ArgumentException("no public method " + target);
        var args = method.GetParameters()
            .Select(p => arg == null && p.HasDefaultValue ? p.DefaultValue : Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        method.Invoke(script, args);
    }

    /// <summary>Runs frames for that many seconds; a level that a script loads is loaded at the end of its frame.</summary>
    public static void Wait(float seconds)
    {
        // Math.Round rounds halves to even: Wait(0.5) runs 25 frames, Wait(0.03) runs 2 (1.5
        // rounds up), and Wait(0.01) runs none (0.5 rounds down).
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
        {
            Engine.Frame(FrameLength);
            // When a scene loads mid-wait, the remaining frames run in the new scene. Load resets
            // the request to -1, and a scene number outside Names throws.
            if (Application.levelToLoad >= 0)
            {
                Console.WriteLine("loading scene " + Application.levelToLoad + " (" + Names[Application.levelToLoad] + ")");
                Load(Names[Application.levelToLoad]);
            }
        }
    }

    static MonoBehaviour Add(Type type)
    {
        var go = new GameObject(type.Name);
        // The Text is added before the script so it is already there when the script is added and
        // enabled.
        if (type == typeof(TextArray) || type == typeof(TextArray1)) go.AddComponent<Text>();
        var script = (MonoBehaviour)go.AddComponent(type);
        // AddComponent has already run OnEnable on the new, active object, so OnEnable sees the
        // fields before they are filled.
        Fill(script);
        return script;
    }

    /// <summary>Fills every public field that the scene would fill, by its type.</summary>
    static void Fill(MonoBehaviour script)
    {
        var prefix = script.GetType().Name + ".";
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var t = f.FieldType;
            // Picks a value by field type, and the order of the tests matters. Camera is tested
            // before the general Component case, so Camera fields get the scene camera rather than
            // a new one. Component types get a new active object named "Class.field". Any unlisted
            // type, such as int, keeps its current value.
            object value =
                t == typeof(GameObject) ? Inactive(prefix + f.Name)
                : t == typeof(GameObject[]) ? Enumerable.Range(0, ArrayLength).Select(i => Inactive(prefix + f.Name + "[" + i + "]")).ToArray()
                : t == typeof(Material[]) ? Enumerable.Range(0, ArrayLength).Select(i => new Material { name = prefix + f.Name + "[" + i + "]" }).ToArray()
                : t == typeof(Camera) ? Camera.main
                : typeof(Component).IsAssignableFrom(t) ? new GameObject(prefix + f.Name).AddComponent(t)
                : t == typeof(AudioClip) ? new AudioClip { name = f.Name }
                : t == typeof(List<int>) ? Enumerable.Range(1, 8).ToList()
                : t == typeof(AnimationCurve) ? Linear()
                : t == typeof(List<AnimationCurve>) ? new List<AnimationCurve> { Linear() }
                : t == typeof(string) ? "YOUR_" + f.Name.ToUpperInvariant()
                : f.GetValue(script);
            f.SetValue(script, value);
        }
    }

    static GameObject Inactive(string name)
    {
        var go = new GameObject(name);
        // Takes the text after the first dot: "MainMenuUI.creditPanel" gives "creditPanel", so
        // that object gets an Animator.
        if (Animated.Contains(name.Substring(name.IndexOf('.') + 1))) go.AddComponent<Animator>();
        // Scripts on an inactive object get no Start or Update, and Show skips the object until a
        // script activates it.
        go.SetActive(false);
        return go;
    }

    static AnimationCurve Linear()
    {
        // A straight line from (0, 0) to (1, 1).
        return new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
    }

    /// <summary>Each active object, one a line, with what a player sees of it.</summary>
    public static IEnumerable<string> Show()
    {
        foreach (var g in Engine.Objects.Where(g => g.activeSelf))
        {
            var line = g.name;
            if (g.GetComponent<Text>() is Text text) line += " \"" + text.text + "\"";
            if (g.GetComponent<Image>() is Image image) line += " fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
            if (g.GetComponent<Slider>() is Slider slider) line += " value " + slider.value.ToString("0.##", CultureInfo.InvariantCulture);
            var r = g.transform.eulerAngles;
            // Rotation is printed only when it is non-zero, with one decimal place per axis.
            if (r.x != 0 || r.y != 0 || r.z != 0) line += FormattableString.Invariant($" rotation ({r.x:0.#}, {r.y:0.#}, {r.z:0.#})");
            if (g.GetComponent<Renderer>()?.material?.mainTexture is Texture2D tex)
            {
                int white = 0;
                // Counts pixels exactly equal to Color.white; on the level's 64×64 wall texture
                // the count runs from 0 to 4096.
                for (int x = 0; x < tex.width; x++)
                    for (int y = 0; y < tex.height; y++)
                        if (tex.GetPixel(x, y).Equals(Color.white)) white++;
                line += " white pixels " + white;
            }
            yield return line;
        }
    }
}
