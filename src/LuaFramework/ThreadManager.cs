/*
 * Runs downloads and archive extraction away from Unity's main thread and gives each outcome back
 * to the frame loop. AddEvent puts a job and its callback on a locked queue and sets an
 * AutoResetEvent. The worker started in Awake dequeues one item at a time, runs RunJob, and puts
 * the callback with its NotiData on a second locked queue, which Update empties each frame.
 * Dispose clears the running flag and signals, so the worker exits after the job in hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;

namespace LuaFramework
{
    /// <summary>
    /// 线程管理器: one worker thread runs the queued ThreadEvents in order. The job is named by the
    /// event's Key: "UpdateDownload" (url, local file) fetches a file, "UpdateExtract" (zip file,
    /// folder) unpacks an archive. Each result comes back to the event's callback on the main thread,
    /// in Update, as NotiData(Key, output path), or NotiData(Key + "Error", message) when it fails.
    /// </summary>
    public class ThreadManager : ManagerBase
    {
        /// <summary>
        /// One shared client serves every download, and RunJob blocks the worker on it until the
        /// bytes arrive.
        /// </summary>
        static readonly HttpClient http = new HttpClient();
        readonly Queue<KeyValuePair<ThreadEvent, Action<NotiData>>> events = new Queue<KeyValuePair<ThreadEvent, Action<NotiData>>>();
        readonly Queue<KeyValuePair<Action<NotiData>, NotiData>> results = new Queue<KeyValuePair<Action<NotiData>, NotiData>>();
        /// <summary>
        /// One Set wakes the worker once; without a Set, WaitOne(100) still returns after 100 ms so
        /// running is checked again.
        /// </summary>
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        Thread worker;
        volatile bool running;

        protected override void Awake()
        {
            base.Awake();
            running = true;
            worker = new Thread(Run) { IsBackground = true, Name = "ThreadManager" };
            worker.Start();
        }

        public void AddEvent(ThreadEvent ev, Action<NotiData> func)
        {
            lock (events)
            {
                events.Enqueue(new KeyValuePair<ThreadEvent, Action<NotiData>>(ev, func));
            }
            signal.Set();
        }

        void Update()
        {
            while (true)
            {
                KeyValuePair<Action<NotiData>, NotiData> result;
                lock (results)
                {
                    // The lock is released before the callback runs, so the worker can add results
                    // while a callback executes.
                    if (results.Count == 0) return;
                    result = results.Dequeue();
                }
                if (result.Key != null) result.Key(result.Value);
            }
        }

        void Run()
        {
            while (running)
            {
                KeyValuePair<ThreadEvent, Action<NotiData>> item;
                lock (events)
                {
                    if (events.Count == 0) item = default(KeyValuePair<ThreadEvent, Action<NotiData>>);
                    else item = events.Dequeue();
                }
                // A default pair has a null Key, which marks an empty queue.
                if (item.Key == null)
                {
                    signal.WaitOne(100);
                    continue;
                }
                NotiData data;
                try
                {
                    data = new NotiData(item.Key.Key, RunJob(item.Key));
                }
                catch (Exception e)
                {
                    // Any failure, including an unknown Key, becomes a result instead of ending
                    // the worker thread.
                    data = new NotiData(item.Key.Key + "Error", e.Message);
                }
                lock (results)
                {
                    results.Enqueue(new KeyValuePair<Action<NotiData>, NotiData>(item.Value, data));
                }
            }
        }

        static string RunJob(ThreadEvent ev)
        {
            // Both jobs need two parameters; with fewer, this throws and Run reports it as an
            // error result.
            string from = ev.evParams[0].ToString(), to = ev.evParams[1].ToString();
            switch (ev.Key)
            {
                case "UpdateDownload":
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(to)));
                    File.WriteAllBytes(to, http.GetByteArrayAsync(from).GetAwaiter().GetResult());
                    return to;
                case "UpdateExtract":
                    // The true argument overwrites files already in the folder.
                    ZipFile.ExtractToDirectory(from, to, true);
                    return to;
            }
            throw new ArgumentException("unknown thread event: " + ev.Key);
        }

        internal override void Dispose()
        {
            base.Dispose();
            running = false;
            signal.Set();
        }
    }
}
