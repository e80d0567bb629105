/*
 * Relays Unity frame and application messages to public delegates that other code assigns. Each
 * message checks its delegate for null and invokes it. Update calls onUpdate, then
 * onUpdateDeltaTime with the scaled frame time, then onUpdateUnscaledDeltaTime with the unscaled
 * one. OnDestroy fires onDestroy once and then clears it along with onUpdate and onLateUpdate.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class MonoLinker : MonoSingle<MonoLinker>
    {
        public Delegates.Notifier onUpdate = null;
        public Delegates.NotifierFloat onUpdateDeltaTime = null;
        public Delegates.NotifierFloat onUpdateUnscaledDeltaTime = null;
        public Delegates.Notifier onLateUpdate = null;
        public Delegates.Notifier onDestroy = null;
        public Delegates.NotifierBool onApplicationPause = null;
        /// <summary>
        /// Receives true when the application gains focus and false when it loses it.
        /// </summary>
        public Delegates.NotifierBool onApplicationFocus = null;

        void OnDestroy()
        {
            if (onDestroy != null)
            {
                onDestroy();
                // Cleared after the call so the notifier cannot fire again.
                onDestroy = null;
            }
            onUpdate = null;
            onLateUpdate = null;
        }

        void Update()
        {
            if (onUpdate != null)
            {
                onUpdate();
            }
            if (onUpdateDeltaTime != null)
            {
                onUpdateDeltaTime(Time.deltaTime);
            }
            if (onUpdateUnscaledDeltaTime != null)
            {
                // Unscaled time keeps advancing when Time.timeScale is zero, e.g. during a pause.
                onUpdateUnscaledDeltaTime(Time.unscaledDeltaTime);
            }
        }

        void LateUpdate()
        {
            if (onLateUpdate != null)
            {
                onLateUpdate();
            }
        }

        void OnApplicationPause(bool v)
        {
            if (onApplicationPause != null)
            {
                onApplicationPause(v);
            }
        }

        void OnApplicationFocus(bool v)
        {
            if (onApplicationFocus != null)
            {
                onApplicationFocus(v);
            }
        }
    }
}
