// The start: does Unity's part for the game. It builds each scene in code from the real scripts,
// loads Menu, runs the frames and turns typed commands into the player's input; the stand-in prints
// what the player sees and hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A UI button: a click calls Handler on Target, as Unity's onClick does.
/// </summary>
public class Button : MonoBehaviour
{
    /// <summary>
    /// The "click" command sends the message named by Handler to Target, so each button sends one
    /// fixed message to one fixed object.
    /// </summary>
    public GameObject Target;
    public string Handler;
}

public class Program
{
    /// <summary>
    /// Objects that Prefab built for the scene being loaded. They are kept out of Engine.Objects,
    /// so frames never run them, but Scene's field filling still offers them by name. The list is
    /// cleared at each load.
    /// </summary>
    static readonly List<GameObject> prefabs = new List<GameObject>();

    /// <summary>
    /// Registers every scene's builder before Begin loads Menu, then runs one command per input
    /// line until Application.Quit sets Quitting or input runs out. A missing word makes word[1]
    /// throw IndexOutOfRangeException, and a word that is not a number makes Number throw
    /// FormatException; both are reported and the loop goes on.
    /// </summary>
    public static void Main()
    {
        Scene("Menu", Menu);
        Scene("Modos", Modos);
        Scene("InstructionsMomMode", () => Instructions(typeof(InstructionsMomMode)));
        // The son's instructions scene gets the LoadingMenu script, but the same LoadButton and
        // Back buttons and the same handler names as the mother's.
        Scene("InstructionsSonMode", () => Instructions(typeof(LoadingMenu)));
        Scene("Modo_gfa", ModoGfa);
        Scene("Modo_Hijo", ModoHijo);
        Engine.Begin("Menu");
        string line;
        // Quitting is tested before the next read, so lines after a quit are never run: "click
        // Exit\nlook" ends on the quit line, and no look output follows it.
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            // A blank line gives an empty array, so FirstOrDefault yields null and the command
            // does nothing.
            var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                Command(word);
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
            {
                Console.WriteLine("error: " + line + ": missing or wrong value");
            }
        }
    }

    static void Command(string[] word)
    {
        switch (word.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                // The button must be on an active object, so hidden buttons are refused as well as
                // unknown names; if names repeat, the first match in scene order wins. A click
                // runs exactly one frame, and the handler is called inside it, after Start and
                // before Update.
                var button = Engine.Objects.FirstOrDefault(o => o.name == word[1] && o.activeSelf && o.GetComponent<Button>() != null)?.GetComponent<Button>();
                if (button == null)
                    Console.WriteLine("error: no button " + word[1] + " is shown");
                else
                    Engine.Frame(1 / 60f, () => button.Target.SendMessage(button.Handler));
                break;
            case "mouse":
                // Mouse, fire, key and keyup only change Input; nothing happens until a later
                // click or wait runs a frame. Input.NextFrame turns the pointer move into that
                // frame's GetAxis.
                Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0);
                break;
            case "fire":
                Input.Click();
                break;
            case "key":
                Input.Press(word[1]);
                break;
            case "keyup":
                Input.Release(word[1]);
                break;
            case "wait":
                // Converts seconds to 60-per-second frames, rounded: "wait 0.5" gives 30 frames,
                // "wait 0.01" gives round(0.6) = 1, and zero or negative values give none.
                for (int i = (int)Math.Round(Number(word[1]) * 60); i > 0; i--)
                    Engine.Frame(1 / 60f);
                break;
            case "look":
                // Each line starts with eight spaces, which Game.Events skips and Game.Seen reads.
                // The shown state is the first non-null among Animator state, Animation state and
                // Text text.
                foreach (var o in Engine.Objects.Where(o => o.activeSelf))
                    Console.WriteLine("        " + o.name + " at " + o.transform.position + " " +
                        (o.GetComponent<Animator>()?.state ?? o.GetComponent<Animation>()?.state ?? o.GetComponent<Text>()?.text));
                break;
            default:
                Console.WriteLine("error: unknown command " + word[0]);
                break;
        }
    }

    /// <summary>
    /// Parses with the dot as the decimal point, whatever the machine's locale is.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // Registers a scene's builder; after it the scripts' empty public fields get the objects, texts
    // and clips that their names say.
    static void Scene(string name, Action build)
    {
        // The builder runs on every load, not here. Engine.Load has already emptied Objects before
        // it runs.
        Engine.Scenes[name] = () =>
        {
            prefabs.Clear();
            build();
            var all = Engine.Objects.Concat(prefabs).ToList();
            // Only public instance fields that are still null after build are filled, so values
            // set in build, such as Mira, stay. A Text field named Hits gets the Text on the
            // object named Hits. An AudioClip field gets a new clip named after the field, which
            // is why logs read "Menu sounds Chancla". A GameObject field with no matching object
            // stays null.
            foreach (var c in all.SelectMany(o => o.components))
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
                {
                    // Scene objects come before prefabs in the list, so a scene object wins over a
                    // prefab with the same name.
                    var named = all.FirstOrDefault(o => o.name == f.Name);
                    if (f.FieldType == typeof(AudioClip))
                        f.SetValue(c, new AudioClip { name = f.Name });
                    else if (f.FieldType == typeof(GameObject))
                        f.SetValue(c, named);
                    else if (f.FieldType == typeof(Text))
                        f.SetValue(c, named?.GetComponent<Text>());
                }
        };
    }

    static GameObject Obj(string name, params Type[] parts) => Obj(name, new Vector3(), parts);

    static GameObject Obj(string name, Vector3 at, params Type[] parts)
    {
        var o = new GameObject(name);
        o.transform.position = at;
        foreach (var t in parts)
            o.AddComponent(t);
        return o;
    }

    // A prefab is kept out of the running scene until it is instantiated.
    static GameObject Prefab(string name, string tag, params Type[] parts)
    {
        // The GameObject constructor has just added the object to the running scene, so it is
        // taken out again at once.
        var o = Obj(name, parts);
        o.tag = tag;
        Engine.Objects.Remove(o);
        prefabs.Add(o);
        return o;
    }

    /// <summary>
    /// A trigger collider makes overlaps call OnTriggerEnter instead of OnCollisionEnter.
    /// </summary>
    static GameObject Body(GameObject o, float radius, bool trigger = false)
    {
        var c = o.AddComponent<Collider>();
        c.radius = radius;
        c.isTrigger = trigger;
        return o;
    }

    static void Buttons(GameObject target, params string[] names)
    {
        // The names come in pairs of button name and handler name: "Play", "Play", "Exit", "Exit"
        // makes buttons Play and Exit, both aimed at target. An odd count throws at names[i + 1].
        for (int i = 0; i < names.Length; i += 2)
        {
            var b = Obj(names[i], typeof(Button)).GetComponent<Button>();
            b.Target = target;
            b.Handler = names[i + 1];
        }
    }

    static void Menu()
    {
        Buttons(Obj("Menu", typeof(EventBotones), typeof(AudioSource)), "Play", "Play", "Exit", "Exit");
    }

    static void Modos()
    {
        Buttons(Obj("Modos", typeof(EventoBotones), typeof(AudioSource)),
            "MomMode", "Instructons_Mom_mode", "SonMode", "Instructions_Son_mode", "BackButton", "Back");
    }

    static void Instructions(Type script)
    {
        Buttons(Obj("Instructions", script, typeof(AudioSource)), "LoadButton", "Loading", "Back", "Back");
    }

    // The son's three lanes are 15 units ahead of the camera, which looks along +z; the arm throws
    // from the right lane's x.
    static void ModoGfa()
    {
        Body(Obj("Hijo", new Vector3(-20.71f, 7.143f, -85.06f),
            typeof(VidaHijo), typeof(ChildDodger), typeof(ObjectMover), typeof(Animator), typeof(AudioSource)), 1);
        Obj("Brazogfa", new Vector3(-18.8f, 7.5f, -100), typeof(SandalThrower), typeof(Animator), typeof(AudioSource));
        Obj("ChanclaPosicion", new Vector3(-18.8f, 7.5f, -99));
        Obj("gfa", new Vector3(-20.71f, 7.14f, -100), typeof(Gfa));
        Obj("CamaraAnimacion", new Vector3(-20.71f, 8, -100), typeof(Camera), typeof(CamaraAnimacion), typeof(Animator));
        Buttons(Obj("GameBrain", typeof(GameBrainGameOver), typeof(Pausa), typeof(AudioSource)),
            "PauseButton", "Pause", "PlayButton", "Resume", "TryAgain", "TryAgainMomMode", "BackMenu", "BackMenu");
        foreach (var name in new[] { "LoadingButton", "PauseImage", "SonEscaped", "GFA_GANO" })
            Obj(name);
        Obj("contador", typeof(Text));
        Obj("Hits", typeof(Text));
        // Two rows of houses beside the lanes; both move along +z to a TagDestroyer.
        Obj("ksa1", new Vector3(-30, 7, -110), typeof(HouseSpawner));
        Obj("ksa2", new Vector3(-11, 7, -110), typeof(HouseSpawner2));
        Body(Obj("TagDestroyer", new Vector3(-30, 7, -40), typeof(TagDestroyer)), 1, true);
        Body(Obj("TagDestroyer2", new Vector3(-11, 7, -40), typeof(TagDestroyer)), 1, true);
        for (int i = 1; i <= 8; i++)
        {
            // Eight house prefabs tagged "ksa": Casa1 to Casa4 move with Moverksa and Casa5 to
            // Casa8 with Moverksa2. Each gets the same thirteen materials, Material1 to
            // Material13.
            var casa = Body(Prefab("Casa" + i, "ksa", typeof(Renderer), typeof(MaterialRandomizer), i <= 4 ? typeof(Moverksa) : typeof(Moverksa2)), 3);
            casa.GetComponent<MaterialRandomizer>().material = Enumerable.Range(1, 13).Select(m => new Material { name = "Material" + m }).ToArray();
        }
        // This position is in screen pixels, not world units: (500, 300), the centre of the 1000
        // by 600 screen.
        Obj("Punteria", new Vector3(Screen.width / 2, Screen.height / 2, 0), typeof(Punteriagfa));
        Body(Prefab("Chancla", "Chancla", typeof(Rigidbody), typeof(ChanclaRotando)), 0.3f);
    }

    // The mother aims at the son himself (Mira), so she throws at wherever he stands.
    static void ModoHijo()
    {
        var son = Body(Obj("hijo", new Vector3(4.12f, 0, 6.58f),
            typeof(MoverJugador), typeof(DanoHijo), typeof(Animator), typeof(AudioSource)), 0.5f);
        var mother = Obj("gfa", new Vector3(4.03f, 0.74f, -5), typeof(SlipperThrower2), typeof(SlipperThrower),
            typeof(gfa_acercandose), typeof(GfaCelebration), typeof(Animator), typeof(AudioSource));
        // Set here, Mira is no longer null when Scene fills fields, so it is left alone.
        mother.GetComponent<SlipperThrower>().Mira = son;
        // The lane buttons target the son, so Izquierda, Centro and Derecha go to his own scripts.
        Buttons(son, "Izquierda", "Izquierda", "Centro", "Centro", "Derecha", "Derecha");
        Buttons(Obj("GameBrain", typeof(BotonesModoHijo), typeof(AudioSource)),
            "PauseButton", "Pause", "PlayButton", "Play", "TryAgain", "TryAgain", "BackMenu", "BackMenu");
        foreach (var name in new[] { "LoadingButton", "PauseImage", "letrero_congrats", "Imagen_perder", "avisador" })
            Obj(name);
        Obj("Hits", typeof(Text));
        Obj("Contador", typeof(Text));
        var camera = Obj("Camara", new Vector3(4.12f, 1.6f, 6.58f),
            typeof(Camera), typeof(AnimacionPlayer), typeof(Animator), typeof(mover_camara), typeof(Animation));
        // Naming the clip makes Animation.Play("") play "mover_camara".
        camera.GetComponent<Animation>().clip = new AnimationClip { name = "mover_camara" };
        Obj("Instanciador", new Vector3(0, 1.5f, 12), typeof(Instanciador));
        Obj("FrameSpawner", new Vector3(8, 1.5f, 12), typeof(FrameSpawner));
        Prefab("Cuadro", "Untagged");
        Body(Prefab("Chancla", "Chancla", typeof(Rigidbody), typeof(ChanclaRotando)), 0.3f);
    }
}
