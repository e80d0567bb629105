// Stand-in for the Unity engine: the frame loop, Time, coroutines and their yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The host's entry: runs one frame of the engine. Start of newly enabled behaviours, Update,
    /// due InvokeRepeating calls, resumed coroutines, LateUpdate, OnGUI, the UI rebuild, end-of-frame
    /// coroutines, due destroys, then Time moves on by one fixed step.
    /// </summary>
    public static class Engine
    {
        // Raised once a frame after LateUpdate, before the deferred destroys (UI mesh rebuilds).
        internal static event Action beforeRender;

        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<MonoBehaviour.InvokeEntry> invokes = new List<MonoBehaviour.InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

        public static void RunFrame()
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.CanRun && !mb.started) mb.DoStart();
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.CanRun && mb.started) mb.Send("Update");
            foreach (MonoBehaviour.InvokeEntry e in invokes.ToArray())
            {
                if (Object.IsNull(e.owner)) { invokes.Remove(e); continue; }
                if (!e.owner.gameObject.activeInHierarchy || Time.time < e.next) continue;
                if (e.rate > 0) e.next += e.rate; else invokes.Remove(e);
                e.owner.Send(e.method);
            }
            ResumeCoroutines(false);
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.CanRun && mb.started) mb.Send("LateUpdate");
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.CanRun && mb.started) mb.Send("OnGUI");
            beforeRender?.Invoke();
            ResumeCoroutines(true);
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                destroys.Remove(d);
                if (!Object.IsNull(d.Key)) d.Key.DestroyNow();
            }
            Time.frameCount++;
            Time.now += Time.step;
        }

        internal static void DestroyLater(Object obj, float delay) =>
            destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));

        static IEnumerable<MonoBehaviour> Behaviours() =>
            GameObject.GetAll().SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.done && (Object.IsNull(co.owner) || !co.owner.gameObject.activeInHierarchy)) co.done = true;
                if (co.done) { coroutines.Remove(co); continue; }
                if (co.endOfFrame != endOfFrame || !co.Ready) continue;
                co.endOfFrame = false;
                co.Step();
                if (co.done) coroutines.Remove(co);
            }
        }
    }

    /// <summary>What a coroutine may yield to wait until something is done (WWW, AsyncOperation).</summary>
    internal interface IAsyncWait
    {
        bool IsDone { get; }
    }

    /// <summary>Simulated time: every frame lasts one fixed step, whatever the wall clock says; realtimeSinceStartup is the wall clock.</summary>
    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        internal const float step = 0.02f;
        internal static float now;
        internal static int frameCount;

        public static float time => now;
        public static float deltaTime => step;
        public static float unscaledDeltaTime => step;
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
        public static float timeScale => 1f;
    }

    /// <summary>Done when doneCheck (set by the subclass) says so; no check means done.</summary>
    public class AsyncOperation : IAsyncWait
    {
        internal Func<bool> doneCheck;
        bool IAsyncWait.IsDone => doneCheck == null || doneCheck();
    }

    /// <summary>A running coroutine: a stack of iterators (nested IEnumerators run inside it).</summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitFor;
        float wakeTime;
        int yieldFrame = -1;
        internal bool endOfFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
            // An iterator method compiles to a class named "<Method>d__N".
            string n = routine.GetType().Name;
            methodName = n.StartsWith("<") && n.IndexOf('>') > 1 ? n.Substring(1, n.IndexOf('>') - 1) : n;
        }

        internal bool Ready =>
            waitFor is Coroutine c ? c.done
            : waitFor is IAsyncWait w ? w.IsDone
            : Time.time >= wakeTime && Time.frameCount > yieldFrame;

        internal void Step()
        {
            waitFor = null;
            wakeTime = 0;
            yieldFrame = -1;
            while (!done)
            {
                if (stack.Count == 0) { done = true; return; }
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e.ToString()); done = true; return; }
                if (!moved) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine c) { if (c.done) continue; waitFor = c; return; }
                if (y is IAsyncWait w) { waitFor = w; return; }
                if (y is WaitForSeconds s) { wakeTime = Time.time + s.seconds; return; }
                if (y is WaitForEndOfFrame) { endOfFrame = true; return; }
                yieldFrame = Time.frameCount;
                return;
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame
    {
        public WaitForEndOfFrame() { }
    }
}
