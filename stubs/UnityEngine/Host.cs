// Not part of Unity: the stand-in engine's own host. It does what the Unity player does around the
// scripts: steps frames (Start, FixedUpdate, Update, due Invokes and coroutines, OnGUI, then the
// end-of-frame destroys and scene unload), and sets the pointer and keys for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
            public int frame;
        }

        internal static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Pending> coroutines = new List<Pending>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<string> log = new List<string>();
        internal static readonly List<string> labels = new List<string>();
        internal static readonly List<Exception> errors = new List<Exception>();
        static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), heldKeys = new HashSet<KeyCode>();
        static Vector3 pointerAt;
        static bool pointerHeld;
        static int frame;

        /// <summary>The lines Debug.Log wrote, the GUI labels of the last frame, the scripts'
        /// exceptions, the URL opened and whether Quit was called.</summary>
        public static IReadOnlyList<string> Log { get { return log; } }
        public static IReadOnlyList<string> Labels { get { return labels; } }
        public static IReadOnlyList<Exception> Errors { get { return errors; } }
        public static string OpenedURL { get { return Application.openedURL; } }
        public static bool QuitCalled { get { return Application.quitCalled; } }
        /// <summary>The objects in the scene, active or not, prefab templates included.</summary>
        public static IEnumerable<GameObject> Objects { get { return GameObject.all; } }

        /// <summary>An empty scene at time 0, no saved preferences, the pointer up, the stand-in
        /// services signed out, and random numbers from the seed.</summary>
        public static void Reset(int seed = 1)
        {
            GameObject.all.Clear();
            invokes.Clear(); coroutines.Clear(); destroyQueue.Clear();
            log.Clear(); labels.Clear(); errors.Clear(); pendingKeys.Clear(); heldKeys.Clear(); Input.keys.Clear(); Input.keysDown.Clear();
            PlayerPrefs.values.Clear();
            Time.time = Time.deltaTime = 0; Time.timeScale = 1;
            pointerHeld = Input.held = Input.down = false; Input.touch = null; Input.multiTouchEnabled = true;
            Application.loadedLevel = 0; Application.pendingLevel = -1; Application.quitCalled = false; Application.openedURL = null;
            Screen.sleepTimeout = 0;
            Random.source = new System.Random(seed);
            GUI.groups.Clear();
            Social.Active = new SocialPlatforms.Local();
            ChartboostSDK.Chartboost.cached.Clear();
            FB.Logout(); FB.closesSelector = false;
        }

        public static void Press(Vector2 screenPoint) { pointerAt = screenPoint; pointerHeld = true; }
        public static void Move(Vector2 screenPoint) { pointerAt = screenPoint; }
        public static void Release() { pointerHeld = false; }
        /// <summary>The key is down during the next frame.</summary>
        public static void PressKey(KeyCode key) { pendingKeys.Add(key); }
        /// <summary>The key is down during the next frame and held in the frames after it.</summary>
        public static void HoldKey(KeyCode key) { pendingKeys.Add(key); heldKeys.Add(key); }

        /// <summary>The screen point of a world point, through the main camera.</summary>
        public static Vector2 ToScreen(Vector3 world)
        {
            Camera cam = Camera.main;
            Vector3 c = cam.transform.position;
            return new Vector2(((world.x - c.x) / (2 * cam.orthographicSize * cam.aspect) + 0.5f) * Screen.width,
                               ((world.y - c.y) / (2 * cam.orthographicSize) + 0.5f) * Screen.height);
        }

        /// <summary>A press at the world point during one frame, then the release during the next.</summary>
        public static void Tap(Vector3 world)
        {
            Press(ToScreen(world));
            Step();
            Release();
            Step();
        }

        /// <summary>Frames of the given length until that much time has passed.</summary>
        public static void Run(float seconds, float frameTime = 0.02f)
        {
            for (float t = 0; t < seconds - 0.0001f; t += frameTime) Step(frameTime);
        }

        public static void Step(float seconds = 0.02f)
        {
            frame++;
            bool wasHeld = Input.held;
            Vector3 last = Input.pointer;
            Input.pointer = pointerAt;
            Input.held = pointerHeld;
            Input.down = pointerHeld && !wasHeld;
            Input.touch = Input.down ? Touch(TouchPhase.Began)
                : pointerHeld ? Touch(last == pointerAt ? TouchPhase.Stationary : TouchPhase.Moved)
                : wasHeld ? Touch(TouchPhase.Ended) : (Touch?)null;
            Input.keys.Clear();
            Input.keys.UnionWith(pendingKeys.Concat(heldKeys));
            Input.keysDown.Clear();
            Input.keysDown.UnionWith(pendingKeys);
            pendingKeys.Clear();
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            foreach (MonoBehaviour mb in Running().Where(mb => !mb.started).ToList())
            {
                mb.started = true;
                Scripts.Call(mb, "Start");
            }
            // FixedUpdate is called once per frame, whatever the frame length, unlike Unity, which
            // calls it zero or more times per frame at its fixed timestep.
            ForEachStarted("FixedUpdate");
            ForEachStarted("Update");
            foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
            {
                invokes.Remove(p);
                if (!p.owner.destroyed) Scripts.Call(p.owner, p.method);
            }
            foreach (Pending p in coroutines.Where(p => p.due <= Time.time && p.frame < frame).ToList())
            {
                coroutines.Remove(p);
                if (!p.owner.destroyed && p.owner.gameObject.activeInHierarchy) Resume(p);
            }
            labels.Clear();
            ForEachStarted("OnGUI");
            EndOfFrame();
        }

        static Touch Touch(TouchPhase phase) { return new Touch { position = pointerAt, phase = phase }; }

        static IEnumerable<MonoBehaviour> Running()
        {
            return GameObject.all.ToList().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
                .Where(mb => mb.awoken && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy);
        }

        static void ForEachStarted(string method)
        {
            foreach (MonoBehaviour mb in Running().Where(mb => mb.started)) Scripts.Call(mb, method);
        }

        internal static void Resume(Pending p)
        {
            try
            {
                if (!p.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            // Any yielded value other than WaitForSeconds, a Coroutine included, resumes the
            // coroutine in the next frame, unlike Unity, which waits for a yielded Coroutine to
            // finish.
            p.due = Time.time + (p.routine.Current is WaitForSeconds w ? w.seconds : 0);
            p.frame = frame;
            coroutines.Add(p);
        }

        static void EndOfFrame()
        {
            if (Application.pendingLevel >= 0)
            {
                Application.pendingLevel = -1;
                destroyQueue.AddRange(GameObject.all.Where(g => g.transform.parent == null && !g.keepOnLoad));
            }
            foreach (Object o in destroyQueue.ToList())
            {
                if (o is GameObject g)
                {
                    List<GameObject> subtree = g.Subtree().ToList();
                    List<GameObject> active = subtree.Where(sub => sub.activeInHierarchy).ToList();
                    foreach (GameObject sub in subtree)
                    {
                        foreach (MonoBehaviour mb in sub.components.OfType<MonoBehaviour>())
                            if (active.Contains(sub) && mb.awoken && mb.enabled) Scripts.Call(mb, "OnDisable");
                        sub.destroyed = true;
                        foreach (Component c in sub.components) c.destroyed = true;
                        GameObject.all.Remove(sub);
                    }
                    g.transform.parent = null;
                }
                else if (o is Component c)
                {
                    // A destroyed component gets no OnDisable or OnDestroy call here, unlike
                    // Unity, which calls OnDestroy on an awoken MonoBehaviour.
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            destroyQueue.Clear();
            invokes.RemoveAll(p => p.owner.destroyed);
        }
    }
}
