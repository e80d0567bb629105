/*
 * Wraps the Animation on the same GameObject so callers can start clips and get notified through
 * the PlayOver and PlayBreak delegates.
 */
using UnityEngine;

namespace LuaFramework
{
    public class AnimationController : MonoBehaviour
    {
        public Delegates.Notifier PlayOver;
        public Delegates.Notifier PlayBreak;
        public string aniName = string.Empty;
        private Animation ani;
        
        void Awake()
        {
            ani = GetComponent<Animation>();
        }

        void OnDisable()
        {
            // PlayBreak fires only if a clip is still running when the object is disabled.
            if (ani != null && ani.isPlaying && PlayBreak != null)
            {
                PlayBreak();
            }
        }

        public void Play(string n)
        {
            aniName = n;
            if (ani != null)
            {
                ani.Play(aniName);
            }
        }
        
        public void Play()
        {
            if (ani != null)
            {
                ani.Play();
            }
        }

        /// <summary>
        /// Nothing here calls it; whatever invokes it decides when a clip counts as finished.
        /// </summary>
        public void PlayOverForAnimEvent()
        {
            if (PlayOver != null)
            {
                PlayOver();
            }
        }
    }
}
