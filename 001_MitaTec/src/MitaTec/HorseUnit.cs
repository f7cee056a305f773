/*
 * Plays a randomly chosen AudioSource attached to the same GameObject, waiting PlayInterval
 * seconds before each play. StartImpl launches the first RandomPlay coroutine. RandomPlay records
 * the source it plays in m_CurAudio and clears m_CanPlay. UpdateImpl polls each frame and, once
 * that source stops, resets both fields and starts another coroutine, so each gap is measured from
 * the end of the previous clip.
 */
namespace MitaTec
{
    using UnityEngine;
    using System.Collections;
    using System;
    
    public class HorseUnit : UIBase
    {
        private AudioSource m_CurAudio;     //待播放声源
        /// <summary>
        /// Cleared while a chosen clip is playing; UpdateImpl sets it back once that clip ends.
        /// </summary>
        private bool m_CanPlay = true;      //可播放标志
        public float AudioVolume = 1.0f;    //生效的音量
        public float PlayInterval = 5.0f;   //可播时间间隔

        IEnumerator RandomPlay()
        {
            yield return new WaitForSeconds(PlayInterval);

            AudioSource[] audio_source = this.GetComponents<AudioSource>();
            if (null == audio_source)
                yield return null;

            if (!m_CanPlay)
                yield return null;

            int ct = audio_source.Length;
            // Picks one of the attached sources at random, so sources repeat freely between plays.
            int rnd = Helper.Random.Next(0, ct);
            AudioSource source = audio_source[rnd];
            if (null != source)
            {
                // Volume is applied at each play, so a change to AudioVolume affects only later
                // clips.
                source.volume = AudioVolume;
                source.Play();
                m_CanPlay = false;
                m_CurAudio = source;
            }

            yield break;
        }

        protected override void StartImpl()
        {
            try
            {
                StartCoroutine(RandomPlay());
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void UpdateImpl()
        {
            try
            {
                // Until RandomPlay has started a clip, m_CurAudio is null and nothing happens
                // here.
                if (!m_CanPlay && null != m_CurAudio && !m_CurAudio.isPlaying)
                {
                    m_CanPlay = true;
                    m_CurAudio = null;
                    StartCoroutine(RandomPlay());
                }
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
