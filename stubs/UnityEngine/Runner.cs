// Stand-in for the Unity engine, written for this project: not Unity's code.
// The runner is the stand-in's own, not a Unity API: it plays the scene in fixed frames of 1/60 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Runner
    {
        internal const BindingFlags AnyMember = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal class Coroutine
        {
            public GameObject owner;
            public IEnumerator routine;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static int frame;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Empties the scene: no objects, time 0, no key held, no quit.</summary>
        public static void NewScene()
        {
            objects.Clear();
            coroutines.Clear();
            destroyed.Clear();
            touching.Clear();
            frame = 0;
            Input.held.Clear();
            Input.heldBefore.Clear();
            Application.quitting = false;
        }

        /// <summary>Runs frames for the given seconds with the given keys held; true once the game has quit.</summary>
        public static bool Run(float seconds, params KeyCode[] keys)
        {
            for (int frames = (int)Math.Round(seconds * 60); frames > 0 && !Application.quitting; frames--)
            {
                Input.heldBefore = Input.held;
                Input.held = new HashSet<KeyCode>(keys);
                var scripts = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (var script in scripts.Where(s => !s.started))
                {
                    script.started = true;
                    Call(script, "Start");
                }
                foreach (var script in scripts) Call(script, "Update");
                foreach (var coroutine in coroutines.Where(c => Time.time >= c.due - 1e-4f).ToList())
                {
                    if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
                    else coroutine.due = Time.time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
                }
                // Trigger messages come after Update and coroutines here, unlike Unity, where the
                // physics step sends them before Update.
                Triggers();
                objects.RemoveAll(destroyed.Contains);
                coroutines.RemoveAll(c => destroyed.Contains(c.owner));
                destroyed.Clear();
                frame++;
            }
            return Application.quitting;
        }

        static void Triggers()
        {
            var boxes = objects.Where(o => o.active).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
            // Any two overlapping active boxes get OnTriggerEnter2D here, with no Rigidbody2D or
            // trigger setting needed, unlike Unity, which needs a Rigidbody2D on one of the pair.
            foreach (var (a, b) in now.Except(touching)) Tell(a, b, "OnTriggerEnter2D");
            foreach (var (a, b) in touching.Except(now)) Tell(a, b, "OnTriggerExit2D");
            touching = now;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void Tell(Collider2D a, Collider2D b, string message)
        {
            foreach (var script in a.gameObject.components.OfType<MonoBehaviour>()) Call(script, message, b);
            foreach (var script in b.gameObject.components.OfType<MonoBehaviour>()) Call(script, message, a);
        }

        static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, AnyMember)?.Invoke(script, args);
    }
}
