/*
 * Plays a clip on the GameObject's UISprite, adding one in Awake if none exists. playClip starts a
 * fresh WClip and shows frame 1, and Update turns elapsed time into a frame while playing.
 * _showFrame sets the sprite name and fires the clip's actions only when the frame changes, and
 * stop freezes the current frame. Each playClip makes a new WClip, so actions added to an earlier
 * currentClip no longer run.
 */
using UnityEngine;

namespace teltabex.display
{
    /// <summary>
    /// Frame animation on the UISprite of its GameObject: a clip is the atlas sprites "clip_1".."clip_n",
    /// shown one after another at frameRate and played in a loop.
    /// </summary>
    public class WMovieClip : DisplayObject
    {
        public int frameRate = 20;
        public int frameCount = 10;

        private WClip m_clip;
        private UISprite m_sprite;
        private float m_time;
        private int m_frame;
        private bool m_playing;

        protected override void Awake()
        {
            base.Awake();
            m_sprite = GetComponent<UISprite>();
            if (m_sprite == null)
            {
                m_sprite = gameObject.AddComponent<UISprite>();
            }
        }

        public WClip currentClip
        {
            get { return m_clip; }
        }

        public int totalFrames
        {
            get { return frameCount; }
        }

        public void playClip(string clipName)
        {
            m_clip = new WClip(clipName);
            m_time = 0;
            // Resetting m_frame to 0 makes the following _showFrame(1) always count as a change.
            // Frame 1 then shows and fires its actions even if it was already on screen.
            m_frame = 0;
            m_playing = true;
            _showFrame(1);
        }

        public void playClip(int index)
        {
            playClip(index.ToString());
        }

        public void stop()
        {
            m_playing = false;
        }

        private void Update()
        {
            if (!m_playing)
            {
                return;
            }
            m_time += Time.deltaTime;
            // With frameRate 20, frameCount 10 and m_time 0.27: 5.4 truncates to 5, 5 % 10 + 1
            // gives frame 6. At 0.5 it is 10 % 10 + 1, frame 1 again, so the clip loops. A frame
            // skipped by a long deltaTime fires no actions, and frameCount 0 makes the modulo
            // throw.
            _showFrame((int)(m_time * frameRate) % frameCount + 1);
        }

        private void _showFrame(int frame)
        {
            if (frame == m_frame)
            {
                return;
            }
            m_frame = frame;
            m_sprite.spriteName = m_clip.name + "_" + frame;
            m_clip.enterFrame(frame);
        }
    }
}
