// Stand-in for Unity's player loop: Start, Update and the coroutines, one frame at a time on a clock that the host steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Routine
        {
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object wait;
            public double until;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        // The host's call: one frame, step seconds of unscaled time long.
        public static void Frame(float step)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Live())
                if (!behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in Live())
                if (behaviour.started && Running(behaviour))
                    Send(behaviour, "Update");
            foreach (Routine routine in routines.ToArray())
                if (routines.Contains(routine) && routine.frame < frame && Ready(routine))
                    Step(routine);
        }

        // The host's call: the loaded scene's objects are dropped, with their coroutines.
        public static void DropScene()
        {
            objects.Clear();
            routines.Clear();
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject obj in objects.ToArray())
                foreach (Component component in obj.components.ToArray())
                    if (component is MonoBehaviour behaviour && Running(behaviour))
                        live.Add(behaviour);
            return live;
        }

        static bool Running(Behaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Send(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                // A Start that returns IEnumerator is only called here and its iterator is never
                // run, unlike Unity, which runs such a Start as a coroutine.
                method?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator enumerator)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return;
            }
            Routine routine = new Routine { owner = owner };
            routine.stack.Push(enumerator);
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopCoroutines(Behaviour owner)
        {
            routines.RemoveAll(routine => routine.owner == owner);
        }

        static bool Ready(Routine routine)
        {
            if (routine.wait is WaitForSeconds)
                return time + 1e-6 >= routine.until;
            if (routine.wait is CustomYieldInstruction instruction)
                return !instruction.keepWaiting;
            return true;
        }

        static void Step(Routine routine)
        {
            try
            {
                while (routine.stack.Count > 0)
                {
                    IEnumerator top = routine.stack.Peek();
                    if (!top.MoveNext())
                    {
                        routine.stack.Pop();
                        continue;
                    }
                    if (top.Current is IEnumerator nested)
                    {
                        routine.stack.Push(nested);
                        continue;
                    }
                    routine.wait = top.Current;
                    routine.frame = frame;
                    if (top.Current is WaitForSeconds wait)
                        routine.until = time + wait.seconds;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            routines.Remove(routine);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction
    {
        /// <summary>
        /// Unlike Unity's, this class is not an IEnumerator; Ready polls keepWaiting each frame
        /// instead.
        /// </summary>
        public abstract bool keepWaiting { get; }
    }
}
