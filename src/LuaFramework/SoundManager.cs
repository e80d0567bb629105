/*
 * Plays music and sound effects as SoundVO components on one child GameObject, one component per
 * playing sound. Volumes live in two static fields: new SoundVOs copy them, and SetAudioVolume
 * pushes them to the ones that already exist. PlaySound is the single entry point. Its overlap
 * mode decides whether to stack, replace or skip, and a music result becomes currMusic and is
 * appended to a history list that PlayPreMusic reads back. A separate RecMusicList holds at most
 * one name through AddRecMusic and is only stored and returned here.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class SoundManager : ManagerBase
    {
        /// <summary>
        /// Last effect volume set; every new effect SoundVO copies it. It starts at full volume.
        /// </summary>
        public static float recSoundVolume = 1;

        /// <summary>
        /// Last music volume set, copied into each new music SoundVO. Like recSoundVolume it
        /// starts at 1.
        /// </summary>
        public static float recMusicVolume = 1;

        /// <summary>
        /// Read by SoundVO.PlayLoops when it computes the wait between loops; when false, the wait
        /// is multiplied by Time.timeScale.
        /// </summary>
        public static bool ignoreTimeScale = false;

        // Music PreGid res
        List<string> MusicList;
        public List<string> RecMusicList;
        /// <summary>
        /// The last music SoundVO started; the stopPlaying and ignore modes check it to decide
        /// whether music is playing.
        /// </summary>
        public SoundVO currMusic;

        /// <summary>
        /// Created in Awake as a child named "AudioSouce"; every SoundVO is added to it, so
        /// GetComponents&lt;SoundVO&gt; on it lists all sounds.
        /// </summary>
        GameObject audioSourceGO;

        public SoundManager()
        {
        }

        protected override void Awake()
        {
            base.Awake();

            MusicList = new List<string>();
            RecMusicList = new List<string>();

            audioSourceGO = new GameObject();
            audioSourceGO.transform.SetParent(this.transform);
            audioSourceGO.name = "AudioSouce";
        }

        internal override void Dispose()
        {
            base.Dispose();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        // play back sound
        public void PlayMusicRandom(string name, float randomInterval, float fadeTime = 2.5f, float soundVolumeInit = 1)
        {
            // Makes the same call as PlayMusic; any randomness comes from the name itself, since
            // SoundVO picks among clips when the name contains '|'.
            PlaySound(SoundType.music, name, -1,randomInterval, fadeTime, SoundOverlap.stopPlaying, soundVolumeInit);
        }

        // play back sound
        public void PlayMusic(string name, float interval = 0, float fadeTime = 2.5f, float soundVolumeInit = 1)
        {
            // loops -1 makes SoundVO loop the AudioSource indefinitely unless the name holds
            // several clips, and stopPlaying ends the current music first.
            PlaySound(SoundType.music, name, -1, interval, fadeTime, SoundOverlap.stopPlaying, soundVolumeInit);
        }

        // play sound
        public void PlaySound(string name, float soundVolumeInit = 1)
        {
            // Effects play once (loops 1), fadeTime -1 turns off the fade-in, and overlap lets any
            // number run together.
            PlaySound(SoundType.sound, name, 1, 0, -1, SoundOverlap.overlap, soundVolumeInit);
        }

        public void PlayPreMusic()
        {
           // Example: with history [a, b, c] this returns b, and playing it appends b, giving [a,
           // b, c, b].
           string musicId = GetPreSoundVOOfMusic();
            if (musicId != string.Empty)
            {
                this.PlayMusic(musicId);
            }
        }

        // Universal sound
        public void PlaySound(SoundType soundType, string name, int loops, float loopInterval, float fadeTime, SoundOverlap overlap, float soundVolumeInit)
        {
            // Stays null when the ignore mode skips playing, which leaves currMusic and the
            // history unchanged.
            SoundVO soundVO = default(SoundVO);
            // Only the empty string is rejected here.
            if (name == string.Empty)
            {
                return;
            }
            else
            {
                switch (overlap)
                {
                    case SoundOverlap.overlap: // 叠加没啥说的
                        soundVO = AddSoundVO(audioSourceGO, soundVO, soundType, name, loops, loopInterval, fadeTime,soundVolumeInit);
                        break;
                    case SoundOverlap.stopPlaying: // 停掉此类型声音 再播放
                        // 停掉当前音乐
                        if (soundType == SoundType.music)
                        {
                            if (currMusic != null)
                            {
                                // DestoryAudio removes the SoundVO and its AudioSource immediately
                                // rather than fading out.
                                currMusic.DestoryAudio();
                                currMusic = null;
                            }
                        }
                        else // 停掉当前音效 
                        {
                            // Destroys every SoundVO of this type on the shared object.
                            SoundVO[] soundVOs = audioSourceGO.GetComponents<SoundVO>();
                            for (int i = 0; i < soundVOs.Length; i++)
                            {
                                if (soundVOs[i].soundType == soundType)
                                {
                                    soundVOs[i].DestoryAudio();
                                }
                            }
                        }
                        soundVO = AddSoundVO(audioSourceGO, soundVO, soundType, name, loops, loopInterval, fadeTime, soundVolumeInit);
                        break;
                    case SoundOverlap.ignore: // 如果正在播放则忽略新加入声音
                        bool isPlaying = false;
                        // For music only currMusic counts, so a music SoundVO that is not
                        // referenced there does not block the new one.
                        if (soundType == SoundType.music)
                        {
                            if (currMusic != null)
                            {
                                isPlaying = true;
                            }
                        }
                        else
                        {
                            // For effects, any SoundVO of the type still attached counts, even one
                            // that StopSound has stopped.
                            SoundVO[] soundVOs = audioSourceGO.GetComponents<SoundVO>();
                            for (int i = 0; i < soundVOs.Length; i++)
                            {
                                if (soundVOs[i].soundType == soundType)
                                {
                                    isPlaying = true;
                                    break;
                                }
                            }
                        }
                        if (!isPlaying)
                        {
                            soundVO = AddSoundVO(audioSourceGO, soundVO, soundType, name, loops, loopInterval, fadeTime, soundVolumeInit);
                        }
                        break;
                }

            }
            // The cast to object makes this a plain reference check, bypassing
            // UnityEngine.Object's overloaded == that treats destroyed objects as null.
            if ((object)soundVO != null && soundVO.soundType == SoundType.music)
            {
                this.currMusic = soundVO;
                MusicList.Add(soundVO.soundName);
            }
        }

        // addsoundvo
        protected SoundVO AddSoundVO(GameObject obj, SoundVO soundVO, SoundType soundType, string name, int loops, float loopInterval, float fadeTime, float soundVolumeInit)
        {
            // The soundVO argument is overwritten by the new component, so the value passed in is
            // never read.
            soundVO = obj.AddComponent<SoundVO>();
            soundVO.soundName = name;
            soundVO.soundType = soundType;
            if (soundType == SoundType.music)
            {
                // New sounds start at the last recorded volume for their type, so after SetMute
                // new sounds also start silent.
                soundVO.soundVolume = recMusicVolume;
            }
            else
            {
                soundVO.soundVolume = recSoundVolume;
            }

            // SoundVO multiplies this with soundVolume to get the real volume, and it can be set
            // only once per SoundVO.
            soundVO.soundVolumeInit = soundVolumeInit;

            soundVO.MaxLoops = loops;
            soundVO.loopInterval = loopInterval;
            soundVO.fadeTime = fadeTime;
            // Play starts loading at once; if the clip cannot be loaded, the component destroys
            // itself.
            soundVO.Play();
            return soundVO;
        }

        // set volume
        public void SetAudioVolume(float volume, SoundType soundType)
        {
            // Example: 1.5 becomes 1 and -0.2 becomes 0; the static for the given type is updated
            // before the loop.
            volume = Mathf.Clamp(volume, 0, 1);
            SoundVO[] soundVOs = audioSourceGO.GetComponents<SoundVO>();
            if (soundType == SoundType.sound)
            {
                recSoundVolume = volume;
            }
            else if (soundType == SoundType.music)
            {
                recMusicVolume = volume;
            }
            // Every existing SoundVO is refreshed from the statics, so both types are reapplied
            // even though only one changed.
            for (int i = 0; i < soundVOs.Length; i++)
            {
                if (soundVOs[i].soundType == SoundType.sound)
                {
                    soundVOs[i].soundVolume = recSoundVolume;
                }
                else if (soundVOs[i].soundType == SoundType.music)
                {
                    soundVOs[i].soundVolume = recMusicVolume;
                }
            }
        }

        public void SetMute()
        {
            // Writing 0 into both statics keeps sounds started later silent too, until a volume is
            // set again.
            SetAudioVolume(0, SoundType.music);
            SetAudioVolume(0, SoundType.sound);
        }

       public void StopSound(string name)
        {
            // Stops only the first matching SoundVO; the component and its AudioSource stay
            // attached.
            List<SoundVO> stopList = new List<SoundVO>(audioSourceGO.GetComponents<SoundVO>());
            foreach (var item in stopList)
            {
                // The null check uses Unity's overloaded ==, which also skips components that are
                // already destroyed.
                if(item != null && item.soundName == name)
                {
                    item.Stop();
                    break;
                }
            }
        }

        // 获取音频播放状态
        public bool SoundIsPlaying(string name)
        {
            // Returns true if any component with this name is currently playing.
            List<SoundVO> stopList = new List<SoundVO>(audioSourceGO.GetComponents<SoundVO>());
            foreach (var item in stopList)
            {
                if (item != null && item.soundName == name )
                {
                    if( item.IsPlaying() )
                        return true;
                }
            }
            return false;
        }

        // Stop all sounds
        public void StopAllSound()
        {
            // Only the current music is stopped and released; effect SoundVOs and the music
            // history are left as they are.
            if (currMusic != null)
            {
                currMusic.Stop();
                currMusic = null;
            }
        }

        public string GetPreSoundVOOfMusic()
        {
            // The last entry is the music started most recently, so the one before it is the
            // previous track; with fewer than two entries there is none.
            if (MusicList.Count > 1)
            {
                return MusicList[MusicList.Count - 2];
            }
            return string.Empty;
        }

        public void ClearRecMusic()
        {
            RecMusicList.Clear();
        }

        public void AddRecMusic(string name)
        {
            // Clearing first keeps the list at a single name.
            ClearRecMusic();
            RecMusicList.Add(name);
        }

        public void RemoveRecMusic(string name)
        {
            RecMusicList.Remove(name);
        }

        public List<string> GerRecMusic()
        {
            // Returns the live list itself, or null instead of an empty list.
            if (RecMusicList.Count > 0)
            {
                return RecMusicList;
            }
            return null;
        }
    }
}
