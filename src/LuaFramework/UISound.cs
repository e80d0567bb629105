/*
 * Plays a named sound through the SoundManager when a chosen event happens. Start subscribes to
 * the chosen pointer event for the click, down, enter, exit and up triggers, and all of these
 * route to OnClick, which plays only while the component is enabled. The OnEnable and OnDisable
 * triggers play straight from those Unity messages. Play looks up the manager on each call and
 * passes the name and volume.
 */
using UnityEngine;

namespace LuaFramework
{
    public class UISound : MonoBehaviour
    {
        /// <summary>
        /// 音效名字
        /// </summary>
        public string soundName;
        public enum Trigger
        {
            OnClick,
            OnDown,
            OnEnter,
            OnExit,
            OnUp,
            OnEnable,
            OnDisable,
        }
        /// <summary>
        /// Selected once in Start; changing it later does not move the pointer subscription.
        /// </summary>
        public Trigger trigger;

        /// <summary>
        /// Shown as a 0 to 1 slider in the Inspector.
        /// </summary>
        [Range(0f, 1f)]
        public float volume = 1f;

        // Use this for initialization
        void Start()
        {
            // OnEnable and OnDisable fall to the default case and subscribe to nothing.
            switch (trigger)
            {
                case Trigger.OnClick:
                    EventTriggerListener.Get(gameObject).onClick += OnClick;
                    break;
                case Trigger.OnDown:
                    EventTriggerListener.Get(gameObject).onDown += OnClick;
                    break;
                case Trigger.OnEnter:
                    EventTriggerListener.Get(gameObject).onEnter += OnClick;
                    break;
                case Trigger.OnExit:
                    EventTriggerListener.Get(gameObject).onExit += OnClick;
                    break;
                case Trigger.OnUp:
                    EventTriggerListener.Get(gameObject).onUp += OnClick;
                    break;
                default:
                    break;
            }
        }

        private bool canPlay
        {
            get
            {
                if (!enabled) return false;
                return true;
            }
        }

        void OnEnable()
        {
            // OnEnable runs before Start, so this can play before any pointer subscription exists.
            if (trigger == Trigger.OnEnable) Play();
        }

        void OnDisable()
        {
            if (trigger == Trigger.OnDisable) Play();
        }

        /// <summary>
        /// Shared by every pointer trigger; the GameObject argument is ignored.
        /// </summary>
        private void OnClick(GameObject go)
        {
            if (canPlay) Play();
        }

        private void OnPress(GameObject go, bool press)
        {
            if (canPlay && press) Play();
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void Play()
        {
            // Resolves the SoundManager by name on every play rather than caching it.
            Facade.Instance.GetManager<SoundManager>("SoundManager").PlaySound(soundName, volume);
        }
    }
}
