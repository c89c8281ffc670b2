// Stands in for the Unity engine: the host's loop of frames, with its input, coroutines and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // The builders of the scenes in the build, by name.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool Quit { get; internal set; }
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, int frame, float wait)> coroutines = new List<(IEnumerator, int, float)>();
        static int frame;

        // Replaces the scene's objects by those that the named scene's builder makes.
        public static void Load(string scene)
        {
            if (!Scenes.TryGetValue(scene, out var build))
            {
                Console.WriteLine("no scene " + scene);
                return;
            }
            Console.WriteLine("scene " + scene);
            objects = new List<GameObject>();
            coroutines.Clear();
            SceneManager.operations.Clear();
            EventSystem.selected = null;
            Physics2D.contacts.Clear();
            build();
        }

        // One frame with these keys held.
        public static void Frame(params KeyCode[] keys)
        {
            Input.Hold(keys);
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            EventSystem.Submit();
            behaviours.ForEach(b => b.Send("Update"));
            foreach (var coroutine in coroutines.ToList())
                if (frame > coroutine.frame && (frame - coroutine.frame) * Time.deltaTime >= coroutine.wait - 1e-4f)
                {
                    coroutines.Remove(coroutine);
                    StartCoroutine(coroutine.routine);
                }
            behaviours.ForEach(b => b.Send("FixedUpdate"));
            Physics2D.Step(objects);
            frame++;
            SceneManager.EndOfFrame();
        }

        // Lets go of every key between two frames, so that the next frame's keys go down anew.
        public static void Release() => Input.Hold(new KeyCode[0]);

        // Runs the routine to its next yield.
        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, frame, (routine.Current as WaitForSeconds)?.seconds ?? 0));
        }
    }

    public enum KeyCode
    {
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, Escape, Space, Return, KeypadEnter, Mouse1
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        internal static void Hold(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool anyKey => held.Count > 0;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 1 && GetKeyDown(KeyCode.Mouse1);
    }

    public class AsyncOperation
    {
        internal string scene;
        public float progress => 0.9f;
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static string next;

        public static void LoadScene(string sceneName, LoadSceneMode mode) => next = sceneName;

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var operation = new AsyncOperation { scene = sceneName };
            operations.Add(operation);
            return operation;
        }

        internal static void EndOfFrame()
        {
            var scene = next ?? operations.Find(o => o.allowSceneActivation)?.scene;
            next = null;
            operations.RemoveAll(o => o.allowSceneActivation);
            if (scene != null)
                Engine.Load(scene);
        }
    }
}
