// Stand-in for the Unity engine's host side (no Unity API): the scene's objects, the frame loop,
// game-time waits for coroutines and Invoke, and the delivery of collisions and triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<Action> levels = new List<Action>();
        public static float frameTime = 0.02f;
        public static bool quit;
        internal static List<KeyValuePair<float, IEnumerator>> waits = new List<KeyValuePair<float, IEnumerator>>();

        static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        public static void StartScripts()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            StartScripts();
            if (Time.timeScale > 0)
            {
                Scripts().ForEach(s => Send(s, "FixedUpdate"));
                // Bodies move only by their velocity: unlike Unity, no gravity or other physics
                // acts on a Rigidbody2D here.
                foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
                    body.transform.position += body.velocity * Time.deltaTime;
            }
            Scripts().ForEach(s => Send(s, "Update"));
            var due = waits.Where(w => w.Key <= Time.time).ToList();
            waits.RemoveAll(due.Contains);
            due.ForEach(w => Step(w.Value));
            Input.keyUp = null;
        }

        // Runs a coroutine to its next yield; a WaitForSeconds resumes it after that much game time.
        public static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                waits.Add(new KeyValuePair<float, IEnumerator>(Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
        }

        public static void Send(MonoBehaviour script, string method, params object[] args)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        // A contact needs both objects active, each with an enabled collider.
        static bool Solid(GameObject o) => o.activeInHierarchy && o.GetComponent<Collider2D>() is Collider2D c && c.enabled;

        static void Tell(GameObject o, string method, object arg) => o.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, method, arg));

        public static void Hit(GameObject a, GameObject b)
        {
            // Contacts come only when the host calls Hit or Touch, whatever the positions; unlike
            // Unity, no Rigidbody2D or trigger setting is needed for the message.
            if (!Solid(a) || !Solid(b)) return;
            Tell(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
            Tell(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
        }

        public static void Touch(GameObject a, GameObject b)
        {
            if (!Solid(a) || !Solid(b)) return;
            Tell(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
            Tell(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
        }
    }
}
