/*
 * Plays one sound as a component: it loads an AudioClip by name, attaches its own AudioSource, can
 * fade the volume in, and either loops natively or counts plays in a coroutine. A name containing
 * '|' is a list of clips to pick among at random, never the same index twice in a row, with a new
 * clip loaded after each pass. The volume is the product of a per-category volume set by
 * SoundManager and a one-time initial volume. When a finite loop count runs out, or the clip fails
 * to load, the component removes its AudioSource and itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
public class SoundVO : MonoBehaviour
    {
        AudioSource audioSource;
        /// <summary>
        /// Either one clip path or several joined with '|'.
        /// </summary>
        public string soundName;

        /// <summary>
        /// Built once from soundName on the first random play and reused afterwards.
        /// </summary>
        protected List<string> clips;

        [HideInInspector]
        public SoundType soundType;


        /// <summary>
        /// 播放循环次数
        /// </summary>
        [HideInInspector]
        public int loops;
        /// <summary>
        /// 最大循环数
        /// </summary>
        [HideInInspector]
        public int MaxLoops;

        /// <summary>
        /// 声音渐隐时间
        /// 如果为负数则禁用
        /// </summary>
        [HideInInspector]
        public float fadeTime;
        /// <summary>
        /// Handle of the running fade, so that a new Fade stops the previous one first.
        /// </summary>
        Coroutine fadeCor;

        /// <summary>
        /// 循环间隔
        /// </summary>
        [HideInInspector]
        public float loopInterval;

        float _soundVolume;

        /// <summary>
        /// 刚刚播放过的索引
        /// </summary>
        protected int preIndex = -1;
        protected bool isRandomPlay;

        /// <summary>
        /// The clip actually loaded: soundName itself, or the entry chosen from clips.
        /// </summary>
        protected string _soundName;

        /// <summary>
        /// Names starting with "Sounds/" load through Resources.Load; any other name goes through
        /// the ResourceManager.
        /// </summary>
        protected bool abMode { get { return !soundName.StartsWith("Sounds/"); } }

        [HideInInspector]
        public void Start()
        {

        }

        public float soundVolume
        {
            get
            {
                return _soundVolume;
            }
            set
            {
                // Clamped to 0..1; an attached AudioSource is updated at once through
                // soundVolumeReal.
                _soundVolume = Mathf.Clamp(value, 0, 1);
                if (audioSource != null)
                {
                    audioSource.volume = soundVolumeReal;
                }
            }
        }


        /// <summary>
        /// -1 marks "not yet set", which lets the setter allow exactly one assignment.
        /// </summary>
        float _soundVolumeInit = -1;
        public float soundVolumeInit
        {
            get
            {
                return _soundVolumeInit;
            }
            set
            {
                // A second assignment is logged and dropped, so the first value sticks.
                if (soundVolumeInit != -1)
                {
                    Debug.LogError("soundInitVolume 只能设置一次");
                    return;
                }
                _soundVolumeInit = value;
            }
        }

        float soundVolumeReal
        {
            get
            {
                // Example: soundVolume 0.5 and soundVolumeInit 0.8 give 0.4.
                return soundVolume * soundVolumeInit;
            }
        }

        protected bool randomPlay()
        {
            // Without '|' the name is a single clip, and isRandomPlay is false.
            if (soundName.IndexOf("|") != -1)
            {
                if(clips == null)
                {
                    clips = new List<string>(soundName.Split('|'));
                }
                
                return true;
            }
            return false;
        }

        // Play
        public void Play()
        {
            // The first Play loads a clip; later calls reuse the AudioSource and restart it after
            // stopping the loop and fade coroutines.
            isRandomPlay = randomPlay();
            if (audioSource == null)
            {
                LoadAudioClip();
            }
            else
            {
                StopAllCoroutines();
                fadeCor = null;
                PlayAudioSource();
            }
        }

        // load resources
        void LoadAudioClip()
        {
            if (isRandomPlay)
            {
                int i = UnityEngine.Random.Range(0, clips.Count);
                // Re-rolls until the index differs from the one played last; preIndex starts at
                // -1, so the first pick is never rejected.
                while (preIndex == i) // 避免连续两次播放同一个
                {
                    i = UnityEngine.Random.Range(0, clips.Count);
                }
                _soundName = clips[i];
                preIndex = i;
            }
            else
            {
                _soundName = soundName;
            }

            AudioClip m_AudioClip = null;
            if (abMode)
            {
                // _soundName is passed as both the first and the second argument.
                m_AudioClip = Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<AudioClip>(_soundName, _soundName, true, true, true);
            }
            else
            {
                m_AudioClip = Resources.Load<AudioClip>(_soundName);
            }
            if (m_AudioClip != null)
            {
                audioSource = gameObject.AddComponent<AudioSource>();
                audioSource.clip = m_AudioClip;
                PlayAudioSource();
            }
            else
            {
                // A failed load removes this component at once.
                DestoryAudio();
            }
        }

        void PlayAudioSource()
        {
            audioSource.Stop();
            // The fade starts from 0 only when there is a fade time and a non-zero target; a zero
            // target just sets the volume.
            if (fadeTime > 0)
            {
                if (soundVolumeReal != 0)
                {
                    audioSource.volume = 0;
                    Fade(soundVolumeReal, fadeTime);
                }
                else {
                    audioSource.volume = soundVolumeReal;
                }
            }
            else
            {
                audioSource.volume = soundVolumeReal;
            }

            // Music passes MaxLoops -1 and loops natively forever unless random; effects pass 1
            // and are counted by PlayLoops.
            if (MaxLoops != -1 || isRandomPlay)
            {
                StartCoroutine(PlayLoops());
            }
            else
            {
                audioSource.loop = true;
            }

            audioSource.Play();
        }

        public void Reset()
        {
            StopAllCoroutines();
            // Dropping the AudioSource sends Play down the loading path again, which picks a fresh
            // clip in random mode.
            Destroy(audioSource);
            audioSource = null;
            this.Play();
        }

        // pause 
        public void Pause()
        {
            if (audioSource != null)
            {
                audioSource.Pause();
            }
        }

        // stop
        public void Stop()
        {
            if (audioSource != null)
            {
                audioSource.Stop();
            }
        }

        public bool IsPlaying()
        {
            return audioSource.isPlaying;
        }

        public IEnumerator PlayLoops()
        {
            // Example: a 3 s clip with loopInterval 1 waits 4 s; at timeScale 0.5 that becomes 2 s
            // unless ignoreTimeScale is set.
            float waitTime = audioSource.clip.length + loopInterval;

            waitTime = SoundManager.ignoreTimeScale? waitTime : waitTime * UnityEngine.Time.timeScale;
            yield return new WaitForSeconds(waitTime);

            loops++;
            // An effect with MaxLoops 1 fails this after its first pass; music with MaxLoops -1
            // always fails it, so random music goes to Reset and plays a new clip.
            if (loops < MaxLoops)
            {
                audioSource.Play();
                StartCoroutine(PlayLoops());
            }
            else if (isRandomPlay)
            {
                Reset();
            }
            else
            {
                // A finished sound waits one more second, then removes its AudioSource and itself.
                yield return new WaitForSeconds(1f);
                Destroy(audioSource);
                Destroy(this);
                yield break;
            }
        }

        /// <summary>
        ///  声音变化（淡入 淡出）
        /// </summary>
        /// <param name="to">变化到的目标值</param>
        /// <param name="time">声音渐变语速的时间，单位为秒</param>
        public void Fade(float to, float time)
        {
            if (fadeCor != null)
            {
                StopCoroutine(fadeCor);
            }

            fadeCor = StartCoroutine(SoundFade(to, time));
        }

        IEnumerator SoundFade(float to, float time)
        {
            if (audioSource.volume == to)
            {
                yield break;
            }
            float v = to - audioSource.volume;//目标值与当前量量的差
            float timeUint = 0.05f;//每次调整的语速时间
            // Example: time 2.5 gives 50 steps of 0.05 s, each adding a fiftieth of the
            // difference; a time under 0.05 gives 0 steps, and the volume jumps straight to the
            // target.
            float iMax = Mathf.FloorToInt(time / timeUint);
            float vUint = v / iMax;//每次调整的数量
            for (int i = 0; i < iMax; i++)
            {
                yield return new WaitForSeconds(timeUint);
                audioSource.volume += vUint;
            }
            //扫尾修正，因为调整过程中，有小数丢失，或者最终语速大于预计，导致与目标不符或大于目标数值
            audioSource.volume = to;

            fadeCor = null;
        }

        public void DestoryAudio()
        {
            // Dispose is an empty overridable hook, run before both components are removed
            // immediately.
            Dispose();
            GameObject.DestroyImmediate(audioSource);
            GameObject.DestroyImmediate(this);
        }

        protected virtual void Dispose()
        {
        }

        protected virtual void OnDestroy()
        {
        }
    }


    // what is sort of sound
    public enum SoundType
    {
        sound,
        music
    }

    /// <summary>
    /// Read by SoundManager.PlaySound: overlap stacks sounds, stopPlaying replaces the current
    /// sound or sounds of the type, and ignore skips while one exists.
    /// </summary>
    public enum SoundOverlap
    {
        overlap,
        stopPlaying,
        ignore
    }

}
