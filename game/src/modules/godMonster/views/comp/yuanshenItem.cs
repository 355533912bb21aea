/*
 * List item for pet template entries that starts in a locked look. Awake calls SetIcon(null),
 * which shows the lock sprite, hides the icon and clears the fight and selected marks. The helpers
 * only toggle child objects found by name. _updateUI reads its parameter as CPetTemplateVO.
 */
using teltabex.mvc;
using game.modules.config.models.dbvo;
using teltabex.assistants.ui.comps;
using game.service.data;
using game.modules.equip.commands;
using game.modules.mail.commands;
using game.modules.pvp.commands;
using game.modules.dungeon.commands;
using game.modules.mainModule.model;

namespace game.modules.godMonster.views.comp
{
    public class yuanshenItem : WListItem
    {
        private MainModel mMainModel;
        public yuanshenItem()
        {

        }
        private void SetIcon(string spriteName)
        {
            // Null means locked: the lock is shown, the icon hidden, and both marks reset, so a
            // locked item never shows as fighting or selected.
            if (spriteName == null)
            {
                getChildByName("Sprite_suo").gameObject.SetActive(true);
                getChildByName("Sprite_Icon").gameObject.SetActive(false);

                SetOrFight(false);
                SetOrXuanzhong(false);
            }
            else
            {
                // A non-null name only swaps visibility; the sprite name itself is not assigned
                // here.
                getChildByName("Sprite_suo").gameObject.SetActive(false);
                getChildByName("Sprite_Icon").gameObject.SetActive(true);
            }
        }

        private void SetOrFight(bool fight)
        {
            if (fight)
            {
                getChildByName("Sprite_Chuzhan").visible = true;
            }
            else
            {
                getChildByName("Sprite_Chuzhan").visible = false;
            }
        }

        private void SetOrXuanzhong(bool Xuanzhong)
        {
            if (Xuanzhong)
            {
                getChildByName("Sprite_Xuanzhong").visible = true;
            }
            else
            {
                getChildByName("Sprite_Xuanzhong").visible = false;
            }
        }

        private void SetDes(string MInfo)
        {
            // A null text leaves the label's current text unchanged.
            if (MInfo != null)
            {
                getChildComponentByName<UILabel>("Label").text = MInfo;
            }
        }


        protected override void Awake()
        {
            base.Awake();
            SetIcon(null);
        }


        protected override void Start()
        {
            base.Start();
            // Cached in Start, so it is still null during Awake and the SetIcon call made there.
            mMainModel = mvcCharge.fetchModel<MainModel>();
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            CPetTemplateVO mData = objParam as CPetTemplateVO;
           
        }
    }
}
