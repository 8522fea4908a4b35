// Stand-in for the Unity engine: not Unity, only the members that the game's scripts and the start
// call, doing plainly what the scripts rely on. Engine, at the end, is the host's side: the frame
// loop, the physics step, scene loading and the event lines that tell what a player sees and hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        // Unity's tolerance: equal when the squared distance is under 1e-10.
        public static bool operator ==(Vector3 a, Vector3 b) => Dot(a - b, a - b) < 1e-10f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();

        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt(Dot(a - b, a - b));

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }

        // Rotates about z, then x, then y, as Unity does.
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);

        static Quaternion Axis(float x, float y, float z, float degrees)
        {
            var half = degrees * Math.PI / 360;
            var s = (float)Math.Sin(half);
            return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / Vector3.Distance(direction, new Vector3()));
        }
    }

    public struct Color
    {
        /// <summary>
        /// Red has no channels in this stub; Unity's Color.red is (1, 0, 0, 1).
        /// </summary>
        public static Color red => new Color();
    }

    public static class Mathf
    {
        // Halves go to the even number, as in Unity: 1.5 -> 2, 2.5 -> 2.
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1000 by 600 here; Unity reports the real window size.
        /// </summary>
        public static int width = 1000, height = 600;
    }

    public static class Input
    {
        // The pointer in pixels, (0, 0) at the bottom left; the start moves it.
        public static Vector3 mousePosition;
        static Vector3 last, moved;
        static bool click, clicked;
        static HashSet<string> held = new HashSet<string>(), released = new HashSet<string>(), up = new HashSet<string>();

        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
        public static bool GetKey(string key) => held.Contains(key);
        public static bool GetKeyUp(string key) => up.Contains(key);

        // This frame's pointer movement, scaled so that a sensitivity of 20 follows the pointer.
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? moved.x / 20 : axisName == "Mouse Y" ? moved.y / 20 : 0;

        public static void Click() => click = true;
        public static void Press(string key) => held.Add(key);

        public static void Release(string key)
        {
            if (held.Remove(key))
                released.Add(key);
        }

        internal static void Reset()
        {
            last = mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            click = false;
            held.Clear();
            released.Clear();
            NextFrame();
        }

        // What was pressed or released since the last frame counts in this one only.
        internal static void NextFrame()
        {
            clicked = click;
            click = false;
            up = released;
            released = new HashSet<string>();
            moved = mousePosition - last;
            last = mousePosition;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing here; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.Log("the game quits");
            Engine.Quitting = true;
        }
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Components are copied memberwise, so a reference field in the copy still points where
        /// the prefab's did. Unity redirects references that point inside the cloned object to the
        /// clone.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var prefab = original as GameObject;
            var copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
            copy.components.Clear();
            foreach (var c in prefab.components)
                copy.components.Add(c.CopyTo(copy));
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Log(copy.name + " spawned at " + position);
            return copy as T;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        // Removes the object at the end of the frame that is t seconds of game time ahead.
        public static void Destroy(Object obj, float t) => Engine.Doomed.Add((obj as GameObject, Time.time + t));
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        // A new object joins the running scene, as in Unity.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            Engine.Log(name + (value ? " shown" : " hidden"));
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, true);

        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        internal Component CopyTo(GameObject copy)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = copy;
            c.name = copy.name;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Writes to standard error here; Unity's print goes to its console, as Debug.Log does.
        /// </summary>
        public static void print(object message) => Console.Error.WriteLine(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        // Along the object's own axes.
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
    }

    public class Camera : Component
    {
        /// <summary>
        /// Takes the first active object that has a Camera, whatever its tag. Unity returns the
        /// first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // A pinhole camera looking along its own z axis, with Unity's default 60 degree field of view.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            var k = (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
            var d = new Vector3((pos.x - Screen.width / 2f) * k, (pos.y - Screen.height / 2f) * k, 1);
            return new Ray(transform.position, transform.rotation * d);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class Material : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Only logs a line here; Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Engine.Log(name + " sounds " + clip.name);

        public void Stop() => Engine.Log(name + " stops its sounds");
    }

    public class Animator : Component
    {
        public string state;
        float playSpeed = 1;

        public float speed
        {
            get => playSpeed;
            set
            {
                if (value == 0 && playSpeed != 0)
                    Engine.Log(name + " stops animating");
                playSpeed = value;
            }
        }

        public void Play(string stateName) => Engine.Play(this, ref state, stateName);
    }

    public class Animation : Component
    {
        public AnimationClip clip;
        public string state;

        // An empty name plays the default clip.
        public void Play(string animation) => Engine.Play(this, ref state, animation == "" ? clip.name : animation);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // One 0.02 s step of Unity's default force mode, on a mass of 1.
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
    }

    // Colliders are spheres here.
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Quitting;
        internal static readonly List<(GameObject obj, float at)> Doomed = new List<(GameObject, float)>();
        internal static string Next;
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string line) => Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}  {1}", Time.time, line));

        // A fresh game: time, input and the running scene start over with this scene.
        public static void Begin(string scene)
        {
            Time.time = 0;
            Time.timeScale = 1;
            Quitting = false;
            Input.Reset();
            Load(scene);
        }

        // One frame: Start for new scripts, the input of the frame, Update, the physics step, then
        // what Destroy and LoadScene scheduled.
        public static void Frame(float step, Action input = null)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            StartScripts();
            input?.Invoke();
            foreach (var b in Scripts().Where(b => b.started))
                Call(b, "Update", null);
            // Physics takes one step per frame, after Update, with the frame's deltaTime. Unity
            // steps physics at fixed 0.02 s intervals, before Update.
            Physics();
            foreach (var d in Doomed.Where(d => d.at <= Time.time).ToList())
            {
                Doomed.Remove(d);
                if (Objects.Remove(d.obj))
                    Log(d.obj.name + " destroyed");
            }
            if (Next != null)
                Load(Next);
        }

        // A scene's scripts start as it loads, before any input reaches them.
        static void Load(string scene)
        {
            Next = null;
            Objects.Clear();
            Doomed.Clear();
            touching.Clear();
            Scenes[scene]();
            Log("scene " + scene + " loaded");
            StartScripts();
        }

        static void StartScripts()
        {
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start", null);
            }
        }

        // The scripts of the active objects, in the order they were added.
        static IEnumerable<MonoBehaviour> Scripts() =>
            Objects.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

        // Bodies move by their velocity; colliders that start to overlap get one message each.
        static void Physics()
        {
            // There is no gravity: velocity changes only through AddForce. In Unity a Rigidbody
            // falls by default.
            foreach (var o in Objects.Where(o => o.activeSelf))
            {
                var body = o.GetComponent<Rigidbody>();
                if (body != null)
                    o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
            }
            var colliders = Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Only Enter messages are sent; Unity also sends Stay and Exit messages.
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
                        touching.Remove((a, b));
                    else if (!touching.Add((a, b)))
                        continue;
                    else if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter", b, false);
                        Send(b.gameObject, "OnTriggerEnter", a, false);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject }, false);
                        Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject }, false);
                    }
                }
        }

        // Calls the method of that name, private ones included, on every script of an active object.
        internal static void Send(GameObject target, string method, object value, bool requireReceiver)
        {
            if (!target.activeSelf)
                return;
            bool received = false;
            foreach (var b in target.components.OfType<MonoBehaviour>().ToArray())
                received |= Call(b, method, value);
            if (!received && requireReceiver)
                Console.Error.WriteLine("SendMessage " + method + " has no receiver!");
        }

        static bool Call(MonoBehaviour b, string method, object value)
        {
            var key = (b.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null)
                return false;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                // Like Unity, a script's exception is logged and the frame goes on.
                Console.Error.WriteLine(e.InnerException);
            }
            return true;
        }

        internal static void Play(Component c, ref string state, string next)
        {
            if (state != next)
                Log(c.name + " plays " + next);
            state = next;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                    Engine.Log(name + " reads \"" + value + "\"");
                shown = value;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene changes at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            if (Engine.Scenes.ContainsKey(sceneName))
                Engine.Next = sceneName;
            else
                Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded: no such scene");
        }
    }
}

namespace UnityEngine.Audio
{
}
