using System;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The events an animation reports; an AniBase reports its end.
    /// </summary>
    public enum AniEventType
    {
        End,
    }

    /// <summary>
    /// An animation event and the values that go with it.
    /// </summary>
    public class AniEventArgs : EventArgs
    {
        public AniEventType type;
        public object[] args;

        public AniEventArgs(AniEventType type, params object[] args)
        {
            this.type = type;
            this.args = args;
        }
    }

    /// <summary>
    /// Base of the scripted animations: pausing, and what happens on arrival (OnEnd). The
    /// subclasses move the object in their own Update, which returns at once while paused.
    /// </summary>
    public class AniBase : MonoBehaviour
    {
        /// <summary>On arrival, report through GOIntback (true) or Intback (false).</summary>
        public bool returnGO;
        /// <summary>On arrival, destroy the GameObject; otherwise endDestroy destroys this component.</summary>
        public bool endDestroyGameObject;
        public bool endDestroy;
        public Delegates.NotifierInt Intback;
        public Delegates.NotifierGOInt GOIntback;

        protected bool paused;

        protected virtual void Start()
        {
        }

        /// <summary>
        /// Drops the callbacks, so the Lua functions behind them are no longer held.
        /// </summary>
        protected virtual void OnDestroy()
        {
            Intback = null;
            GOIntback = null;
        }

        public virtual void Pause()
        {
            paused = true;
        }

        public virtual void Unpause()
        {
            paused = false;
        }

        public void DestroyGameObject()
        {
            Destroy(gameObject);
        }

        public void DestroyComponent()
        {
            Destroy(this);
        }

        /// <summary>
        /// Reports the end (AniEventType.End as the int), then destroys as set. Without a destroy
        /// the animation pauses, so an Update past the target does not report again.
        /// </summary>
        protected void OnEnd()
        {
            paused = true;
            if (returnGO)
            {
                if (GOIntback != null)
                {
                    GOIntback(gameObject, (int)AniEventType.End);
                }
            }
            else if (Intback != null)
            {
                Intback((int)AniEventType.End);
            }
            if (endDestroyGameObject)
            {
                DestroyGameObject();
            }
            else if (endDestroy)
            {
                DestroyComponent();
            }
        }
    }
}
