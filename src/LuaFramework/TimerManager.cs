/*
 * Counts fixed intervals with a coroutine and fires callbacks on each tick, on completion and on
 * reset; TimerManager pools these Timer components on one persistent GameObject. A Timer tracks
 * completed ticks plus the time into the current interval, so it can be stopped and resumed, or
 * started at an offset, without losing its place. Borrowed timers come from the free list or are
 * newly added. Returned timers are stopped, stripped of callbacks, reset and disabled before they
 * go back to the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    public class Timer : MonoBehaviour {
        public bool forever {
            // repeatCount 0 means the timer never completes.
            get {return repeatCount==0;}
        }
        public float time {
            // Example: interval 2, three ticks done and 0.5 s since startTime gives 6.5.
            get {
                if (running)
                    return crtCount * interval + Time.time - startTime;
                return crtCount * interval + crtTime;
            }
        }
        public int count {
            get { return crtCount; }
        }
        public bool complete {
            get {
                if (forever)
                    return false;
                return crtCount== repeatCount;
            }
        }

        public Delegates.Notifier onTimer;
        public Delegates.Notifier onTimerReset;
        public Delegates.Notifier onTimerComplete;
        public float interval;
        public int repeatCount;
        protected float startTime;
        protected int crtCount;
        protected float crtTime;
        public bool running;

        public void Dispose() {
            StopAllCoroutines();
            ClearNotifiers();
        }

        protected void OnDestroy() {
            ClearNotifiers();
        }

        public void Reset() {
            if (running)
            {
                ClearCoroutine();
            }

            crtCount = 0;
            crtTime = 0;
            startTime = 0;
            // Reset does not restart the timer; it only fires onTimerReset afterwards.
            OnTimerReset();
        }

        public void ResetPlay() {
            Play(0);
            OnTimerReset();
        }

        public void Stop() {
            if (running) {
                ClearCoroutine();
                // The partial time is kept below a full interval, so resuming with Play() computes
                // the same tick count; for example, interval 1 with 1.2 s elapsed stores 0.99999.
                crtTime = Time.time - startTime;
                if (crtTime >= interval)
                {
                    crtTime = interval - 0.00001f;
                }
            }
        }

        public void Play() {
            if (!running) {
                // Resumes from the elapsed time captured by Stop.
                Play(time);
            }
        }

        public void Play(float offset) {
            if (running) {
                ClearCoroutine();
            }

            if (offset < 0)
            {
                offset = 0;
            }
            else if (offset > 0 && !forever)
            {
                // Example: interval 2 and repeatCount 3 cap the offset at 6; offset 5 gives
                // crtCount 2 and crtTime 1, so the first tick comes 1 s later.
                float duration = interval * repeatCount;
                if (offset > duration)
                {
                    offset = duration;
                }
            }

            crtCount = Mathf.FloorToInt(offset / interval);
            crtTime = offset % interval;
            startTime= Time.time - crtTime;
            // An offset at the end, such as 6 above, leaves the timer stopped with no callbacks.
            if (crtCount < repeatCount || forever)
            {
                StartCoroutine(Run());
                running = true;
            }
        }

        IEnumerator Run() {
            while (true)
            {
                // The first wait covers only what is left of a partial interval; later waits are
                // full intervals.
                if (crtTime > 0)
                {
                    yield return new WaitForSeconds(interval - crtTime);
                    OnTimer();
                    crtTime = 0;
                }
                yield return new WaitForSeconds(interval);
                OnTimer();
            }
        }

        void OnTimer() {
            crtCount++;
            // On the last tick the coroutine is stopped before the callbacks run; onTimer fires
            // first and onTimerComplete right after.
            if (!forever && crtCount >= repeatCount) {
                ClearCoroutine();
            } else {
                // startTime marks the start of the new interval, which the time property measures
                // from.
                startTime = Time.time;
            }
            if (onTimer != null) {
                onTimer();
            }
            if (onTimerComplete != null && !forever && crtCount >= repeatCount) {
                onTimerComplete();
            }
        }

        void OnTimerReset() {
            if (onTimerReset != null) {
                onTimerReset();
            }
        }

        public void ClearNotifiers() {
            onTimer = null;
            onTimerComplete = null;
            onTimerReset = null;
        }

        void ClearCoroutine() {
            StopAllCoroutines();
            running = false;
        }
    }


    public class TimerManager : ManagerBase {
        /// <summary>
        /// Holds every Timer component and survives scene loads.
        /// </summary>
        GameObject timerGO;
        /// <summary>
        /// Timers that were returned and disabled, reused oldest first.
        /// </summary>
        List<Timer> freeTimers;

        protected override void Awake() {
            base.Awake();
            timerGO = new GameObject();
            timerGO.name = "TimerCpts";
            GameObject.DontDestroyOnLoad(timerGO);
            freeTimers = new List<Timer>();
        }

        internal override void Dispose() {
            base.Dispose();

            if (timerGO != null)
            {
                Timer[] cpts = timerGO.GetComponents<Timer>();
                foreach (Timer cpt in cpts)
                {
                    cpt.Dispose();
                }
                Destroy(timerGO);
                timerGO = null;
            }

            freeTimers = null;
        }

        protected override void OnDestroy() {
            // Dispose runs here only if the destroyed flag is not already set, so it does not run
            // twice.
            if (!destroyed) {
                Dispose();
            }
            base.OnDestroy();
        }

        Timer CreateTimer(float interval, int repeatCount) {
            Timer timer = timerGO.AddComponent<Timer>();
            timer.interval = interval;
            timer.repeatCount = repeatCount;
            return timer;
        }

        public Timer BorrowTimer(float interval, int repeatCount) {
            Timer timer;
            if (freeTimers.Count > 0) {
                // Reused timers are re-enabled and given new settings; their callbacks start empty
                // because ReturnTimer cleared them.
                timer = freeTimers[0];
                freeTimers.RemoveAt(0);
                timer.enabled = true;
                timer.interval = interval;
                timer.repeatCount = repeatCount;
            }else{
                timer = CreateTimer(interval, repeatCount);
            }
            return timer;
        }

        public void ReturnTimer(Timer timer) {
            // Once the manager is destroyed, returned timers are ignored.
            if (destroyed)
            {
                return;
            }

            // A timer already in the free list is refused, so it cannot be lent to two borrowers.
            if (freeTimers.IndexOf(timer) != -1)
            {
                Debug.LogError("TimeMgr.ReturnTimer:freeTimers.IndexOf(timer) != -1,退回的计时器与曾退回的是同一个Timer，多次退回");
                return;
            }
            timer.Stop();
            // Callbacks are cleared before Reset, so its onTimerReset call reaches no one.
            timer.ClearNotifiers();
            timer.Reset();
            timer.enabled = false;
            freeTimers.Add(timer);
        }
    }
}
