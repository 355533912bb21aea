/*
 * Spawns floating battle texts inside the DisplayObject on the same GameObject, cached in Awake.
 * Each add clones the txtTemp template, sets its depth and data, parents it to the container,
 * places it at y 40 and starts its tween.
 */
using game.modules.battle.views.comps;
using teltabex.display;
using UnityEngine;

namespace game.modules.sociaty.views.comps
{
    public class SociatyFightingTextManager : MonoBehaviour
    {
        DisplayObject m_container;

        public BattleFightPopUpText txtTemp;

        void Awake()
        {
            m_container = base.gameObject.GetComponent<DisplayObject>();
        }

        public void add(BattleFightPopUpTextVO vo)
        {
            var ele = (BattleFightPopUpText)Instantiate(txtTemp);
            ele.standaloneDepth = 21;
            ele.setData(vo);
            m_container.addChild(ele);
            ele.y = 40;
            ele.doTween();
        }
    }
}
