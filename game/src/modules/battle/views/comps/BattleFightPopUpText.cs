using UnityEngine;
using teltabex.display;

namespace game.modules.battle.views.comps
{
    /// <summary>
    /// Floating combat text: the label rises by posOffset over posDuration from selfPosition,
    /// fades out over alphaDuration after alphaDelay, and is then disposed.
    /// </summary>
    public class BattleFightPopUpText : DisplayObject
    {
        public UILabel txtValue;
        private BattleFightPopUpTextVO m_vo;

        public void setData(BattleFightPopUpTextVO vo)
        {
            m_vo = vo;
            txtValue.text = vo.Value;
            txtValue.depth = standaloneDepth;
        }

        public void doTween()
        {
            TweenPosition pos = gameObject.AddComponent<TweenPosition>();
            pos.from = m_vo.selfPosition;
            pos.to = m_vo.selfPosition + (Vector3)m_vo.posOffset;
            pos.duration = m_vo.posDuration;
            TweenAlpha alpha = txtValue.gameObject.AddComponent<TweenAlpha>();
            alpha.from = 1f;
            alpha.to = 0f;
            alpha.delay = m_vo.alphaDelay;
            alpha.duration = m_vo.alphaDuration;
            alpha.SetOnFinished(dispose);
        }
    }
}
