// The host. Unity is not here, so this program does the host's part and no more: it registers the
// three scenes (Scenes.cs), loads the menu, and runs the commands read from standard input, one a line,
// in frames of 1/40 s. README.md lists the commands. The first argument is the banner's URL.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "");
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    public static void Start(string bannerUrl)
    {
        Engine.Reset();
        Scenes.Register(bannerUrl);
        Application.LoadLevel(0);
        Step();
    }

    /// <summary>One frame; after a scene load, one more, so that the new scene has started before the next command.</summary>
    static void Step()
    {
        if (Engine.Frame()) Engine.Frame();
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Run(words);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    static void Run(string[] words)
    {
        float first = 0, second = 0;
        bool numbers = words.Length > 1 && Number(words[1], out first) && (words.Length < 3 || Number(words[2], out second));
        switch (words[0])
        {
            case "click" when words.Length == 2:
                Click(words[1]);
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], true, out KeyCode key):
                Engine.KeyDown(key);
                Step();
                break;
            case "drag" when words.Length == 3 && numbers:
                Engine.MouseButton(true, first);
                Step();
                Engine.MouseButton(false, second);
                Step();
                break;
            case "speed" when words.Length == 2 && numbers:
                if (RCCCarControllerV2.agent == null) Console.WriteLine("there is no bus in this scene");
                else RCCCarControllerV2.agent.speed = first;
                break;
            case "enter" or "stay" or "hit" when words.Length == 3:
                Contact(words[0], words[1], words[2]);
                break;
            case "wait" when words.Length == 2 && numbers:
                for (int frame = 0; frame < Math.Round(first * 40); frame++) Step();
                break;
            case "show" when words.Length == 2:
                Show(words[1]);
                break;
            default:
                Console.WriteLine("not understood: " + string.Join(" ", words) + " (click NAME, key K, drag X1 X2, speed V, enter|stay|hit A B, wait S, show NAME)");
                break;
        }
    }

    static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    static GameObject Active(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) Console.WriteLine("no active object named " + name);
        return found;
    }

    /// <summary>A click reaches the button only while its object is active and it is interactable.</summary>
    static void Click(string name)
    {
        GameObject found = Active(name);
        Button button = found?.GetComponent<Button>();
        if (found == null) return;
        if (button == null) Console.WriteLine(name + " is not a button");
        else if (!button.interactable) Console.WriteLine(name + " is not interactable");
        else button.onClick.Invoke();
        Step();
    }

    /// <summary>A physics contact: A's scripts hear of B, while A's own collider, if it has one, is on.</summary>
    static void Contact(string kind, string a, string b)
    {
        GameObject first = Active(a), second = first == null ? null : Active(b);
        if (second == null) return;
        Collider own = first.GetComponent<Collider>(), other = second.GetComponent<Collider>();
        if (other == null) Console.WriteLine(b + " has no collider");
        else if (own != null && !own.enabled) Console.WriteLine(a + "'s collider is off");
        else if (kind == "hit") first.SendMessage("OnCollisionEnter", new Collision { gameObject = second });
        else first.SendMessage(kind == "enter" ? "OnTriggerEnter" : "OnTriggerStay", other);
        Step();
    }

    /// <summary>What a player would see of the object, and the public numbers and flags of its scripts.</summary>
    static void Show(string name)
    {
        GameObject shown = GameObject.Find(name) ?? Scenes.Named(name);
        if (shown == null)
        {
            Console.WriteLine("no object named " + name);
            return;
        }
        IEnumerable<string> parts = shown.GetComponents<Component>().Select(component => component switch
        {
            Transform t => "at " + t.position + " facing " + t.eulerAngles.y.ToString("0"),
            Text text => "text \"" + text.text + "\"",
            Image image => "fill " + image.fillAmount.ToString("0.000") + (image.enabled ? "" : " (blinked off)"),
            RawImage raw => "texture " + (raw.texture?.name ?? "none"),
            Button button => "interactable " + button.interactable,
            AudioSource audio => "playing " + audio.isPlaying,
            AudioListener listener => "listening " + listener.enabled,
            Collider collider => "collider " + (collider.enabled ? "on" : "off"),
            Renderer renderer => "renderer " + (renderer.enabled ? "on" : "off") + " texture " + (renderer.material.mainTexture?.name ?? "none")
                + " alpha " + string.Join("/", renderer.materials.Select(m => m.color.a.ToString("0.00"))),
            Animator animator => "trigger " + animator.lastTrigger,
            MonoBehaviour script => script.GetType().Name + " {" + string.Join(" ", script.GetType()
                .GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool))
                .Select(f => f.Name + "=" + f.GetValue(script))) + "}",
            _ => null
        });
        Console.WriteLine(name + ": " + (shown.activeInHierarchy ? "active" : "inactive") + ", " + string.Join(", ", parts.Where(p => p != null)));
    }
}
