/*
 * Implements a name-keyed publish/subscribe hub in which each observer pairs one notification name
 * with either a C# delegate or a Lua function. Notification is a plain name-plus-body message.
 * NotificationCore keeps a flat list of NotificationObserver entries, and PostNotification calls
 * every entry whose name matches with the same argument array. Posting can nest, and observers may
 * be removed from inside a callback: a depth counter makes removals during a post only blank the
 * entry, and a later outermost post sweeps blanked entries out. Registering the same callback
 * twice under the same name is refused with a logged error.
 */
using System;
using System.Collections.Generic;
using LuaFramework;


namespace LuaFramework {
    public class Notification 
    {
        private string m_name;
        private object m_body;

        public Notification(string name)
            : this(name, null) {}

        /// <summary>
        /// Body may be null, and ToString then prints "null" for it: name "Login" with no body
        /// gives "Notification Name: Login" followed by a line "Body:null".
        /// </summary>
        public Notification(string name, object body) {
            m_name = name;
            m_body = body;
        }


        public override string ToString() {
            string msg = "Notification Name: " + Name;
            msg += "\nBody:" + ((Body==null)?"null":Body.ToString());
            return msg;
        }

        public virtual string Name {
            get { return m_name; }
        }
        /// <summary>
        /// Body can be replaced after construction, while Name has only a getter.
        /// </summary>
        public virtual object Body {
            get { return this.m_body; }
            set { this.m_body = value; }
        }
    }


    public class NotificationCore : IDisposable {
        /// <summary>
        /// Flat list searched linearly by every add, remove and lookup; one callback may appear
        /// under several names but only once per name.
        /// </summary>
        List<NotificationObserver> observers;
        /// <summary>
        /// Number of PostNotification calls currently on the stack; while it is above zero a
        /// callback is running and the list must not shrink.
        /// </summary>
        int postingDepth;

        internal NotificationCore() {
            observers = new List<NotificationObserver>();
        }

        public void Dispose() {
            observers = null;
        }

        /// <summary>
        /// Matches on both the delegate (compared with ==) and the exact name, so the same delegate
        /// registered under another name counts as a separate observer.
        /// </summary>
        public bool ObserverExisted(Delegates.NotifierParamsObject func, string notificationName) {
            for (int i = 0; i < observers.Count; i++)
            {
                if (observers[i].csFunc == func && observers[i].notificationName == notificationName)
                {
                    return true;
                }
            }
            return false;
        }

        public bool ObserverExisted(LuaInterface.LuaFunction func, string notificationName) {
            for (int i = 0; i < observers.Count; i++)
            {
                if (observers[i].luaFunc == func && observers[i].notificationName == notificationName)
                {
                    return true;
                }
            }
            return false;
        }


        //观察者列表, 观察者notifyCallback、方法
        public void AddObserver(string notificationName, Delegates.NotifierParamsObject func) {
            // A null callback or name is logged and ignored rather than thrown, and a repeat of an
            // existing callback/name pair is also refused, so each pair is called once per post.
            if (func == null) {
                UnityEngine.Debug.LogError("无效观察者");
                return;
            }
            if (notificationName == null)
            {
                UnityEngine.Debug.LogError("无效通知");
                return;
            }
            if (ObserverExisted(func, notificationName)) {
                //已经存在
                UnityEngine.Debug.LogError(string.Format("重复添加观察者,notificationName={0}", notificationName));
                return;
            }
            observers.Add(new NotificationObserver(func, notificationName));
        }

        /// <summary>
        /// Lua-function twin of the delegate overload, with the same null and duplicate checks,
        /// comparing the stored luaFunc instead.
        /// </summary>
        public void AddObserver(string notificationName, LuaInterface.LuaFunction func) {
            if (func == null)
            {
                UnityEngine.Debug.LogError("无效观察者");
                return;
            }
            if (notificationName == null)
            {
                UnityEngine.Debug.LogError("无效通知");
                return;
            }
            if (ObserverExisted(func, notificationName))
            {
                //已经存在
                UnityEngine.Debug.LogError(string.Format("重复添加观察者,notificationName={0}", notificationName));
                return;
            }
            observers.Add(new NotificationObserver(func, notificationName));
        }

        //参看 AddObserver
        public void RemoveObserver(string notificationName, Delegates.NotifierParamsObject func) {
            // Removes at most the first matching entry.
            for (int i = 0; i < observers.Count; i++)
            {
                if (observers[i].csFunc == func && observers[i].notificationName == notificationName)
                {
                    // Removing now would shift later entries under the running post loop's index,
                    // so the entry is only blanked; PostNotification skips it, and a later
                    // outermost post deletes it.
                    if (postingDepth > 0) { observers[i].csFunc = null; observers[i].luaFunc = null; }
                    else observers.RemoveAt(i);
                    break;
                }
            }
        }

        //参看 AddObserver
        public void RemoveObserver(string notificationName, LuaInterface.LuaFunction func) {
            // Same removal rule as the delegate overload, matching on luaFunc.
            for (int i = 0; i < observers.Count; i++)
            {
                if (observers[i].luaFunc == func && observers[i].notificationName == notificationName)
                {
                    if (postingDepth > 0) { observers[i].csFunc = null; observers[i].luaFunc = null; }
                    else observers.RemoveAt(i);
                    break;
                }
            }
        }

        //调用观察者的方法
        internal void PostNotification(string notificationName, params object[] args) {
            // Incremented before the loop and decremented in finally, so an exception thrown by a
            // callback still restores the depth.
            postingDepth++;
            try
            {
                // Count is re-read on every pass, so an observer added by a callback during this
                // post is reached in the same pass if its name matches.
                for (int i = 0; i < observers.Count; i++)
                {
                    if (observers[i].csFunc == null && observers[i].luaFunc == null)
                    {
                        // Entries with no callback are pruned here, outside nested posts. i-- keeps
                        // the index on the entry that moved down.
                        if (postingDepth == 1) observers.RemoveAt(i--);
                        continue;
                    }
                    if (observers[i].notificationName == notificationName)
                    {
                        // The delegate is used when present; otherwise the Lua function receives
                        // the same args array.
                        if (observers[i].csFunc != null)
                        {
                            observers[i].csFunc(args);
                        }
                        else
                        {
                            observers[i].luaFunc.Call<object[]>(args);
                        }
                    }
                }
            }
            finally
            {
                postingDepth--;
            }
        }

        internal void GC() {
            
        }
    }

    /// <summary>
    /// One registration: a name plus one callback, stored in csFunc or luaFunc depending on which
    /// constructor was used.
    /// </summary>
    public class NotificationObserver : IDisposable{
        public Delegates.NotifierParamsObject csFunc;
        public LuaInterface.LuaFunction luaFunc;
        public string notificationName;

        public NotificationObserver(Delegates.NotifierParamsObject func, string notificationName) {
            this.csFunc = func;
            this.notificationName = notificationName;
        }

        public NotificationObserver(LuaInterface.LuaFunction func, string notificationName){
            this.luaFunc = func;
            this.notificationName = notificationName;
        }

        /// <summary>
        /// The Lua function is released through its own Dispose before the reference is dropped;
        /// the delegate is simply dropped.
        /// </summary>
        public void Dispose() {
            csFunc = null;
            if (luaFunc != null) {
                luaFunc.Dispose();
                luaFunc = null;
            }
            notificationName = null;
        }
    }
}
