/*
 * Plays sound effects through Unity and keeps process-wide mute flags for effects and background
 * music in static fields. Both playSE overloads do nothing while effects are muted; otherwise they
 * play the clip at the world origin. The music flag is pushed to the AudioSource that setBGMAudio
 * registered, both when the flag changes and when a source is registered, so either call order
 * leaves that source matching the flag.
 */
using UnityEngine;

namespace game.common.consts
{
    public class SE
    {
        public const string BGM = "snd/bgm";
        public const string CLICK = "snd/click";
        public const string CRIT = "snd/crit";
        public const string HIT = "snd/hit";
        public const string CAST = "snd/cast";
        public const string BLESS = "snd/bless";
        public const string ATTACK = "snd/attack";
        public const string ADD_HP = "snd/addHp";
        public const string PET_UPGRADE = "snd/pet_upgrade";
        public const string STRENGTH = "snd/strength";

        private static AudioSource m_adsBGM;
        private static bool m_bMuteSE = false;
        private static bool m_bMuteBGM = false;

        public SE()
        {

        }

        public static void playSE(string res)
        {
            if (m_bMuteSE == true) return;
            // The clip is loaded from a Resources folder path on every call; nothing is cached
            // between calls.
            AudioClip ac = (AudioClip)Resources.Load(res, typeof(AudioClip));
            AudioSource.PlayClipAtPoint(ac, Vector3.zero);
        }

        public static void playSE(AudioClip ac)
        {
            if (m_bMuteSE == true) return;
            AudioSource.PlayClipAtPoint(ac, Vector3.zero);
        }

        public static bool muteSE
        {
            get { return m_bMuteSE; }
            set { m_bMuteSE = value; }
        }

        public static bool muteBGM
        {
            get { return m_bMuteBGM; }
            set
            {
                m_bMuteBGM = value;
                // Setting the flag before any source is registered only stores it, and setBGMAudio
                // applies it later.
                if (m_adsBGM != null)
                {
                    m_adsBGM.mute = value;
                }
            }
        }

        public static void setBGMAudio(AudioSource ados)
        {
            m_adsBGM = ados;
            m_adsBGM.mute = m_bMuteBGM;
        }
    }
}
