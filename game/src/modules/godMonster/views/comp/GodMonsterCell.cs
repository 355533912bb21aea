/*
 * List cell for one god beast. Awake caches the experience bar, level and attribute labels, and
 * makes the icon open GodMonsterDevourWindow with this cell's data. _updateUI draws the beast's
 * level, progress and attribute, then decides from bag counts whether to show the red dot.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.assistants.ui.comps;
using game.service.data;
using game.modules.bag.model;
using System;
using game.common.utils;
using game.common.components;
using game.modules.godMonster.model;
using teltabex.commands;
using teltabex.vo;

namespace game.modules.godMonster.views.comp
{
    public class GodMonsterCell : WListItem
    {
        private FilledProgressBar mjingyantiao;
        private UILabel mLevel;
        private UILabel mAtt;
        private GameObject mobj;
        public GodMonsterCell()
            : base()
        {

        }

        protected override void Awake()
        {
            base.Awake();
            mjingyantiao = getChildComponentByName<FilledProgressBar>("jingyantiao");
            mLevel = getChildComponentByName<UILabel>("level");
            mAtt = getChildComponentByName<UILabel>("Att");
            addClickListener(getChildObjectByName("icon"), _Click);
        }

        void _Click(GameObject obj)
        {
            // The cell's data is passed as the window parameter, and the feeding window casts it
            // to StructGodBeast.
            sendCommand<OpenWindowCommand>(new WindowVO("GodMonsterDevourWindow", data));
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            StructGodBeast mData = objParam as StructGodBeast;
            // The guard skips the division when LevelExp is 0, leaving the bar at its previous
            // value; otherwise Exp 50 of 200 gives 25.
            if (mData.LevelExp != 0)
            {
                mjingyantiao.percent = (int)(100 * mData.Exp / (float)mData.LevelExp);
            }
            mLevel.text = "LV." + mData.Level;
            // The attribute text uses the same model formatter as the feeding window's
            // current-level label.
            GodMonsterModel mGodMonsterModel = mvcCharge.fetchModel<GodMonsterModel>();
            mAtt.text = mGodMonsterModel.GetGodMonsterAtt(mData.Attribute.Type, mData.Attribute.HaveTwoValue, mData.Attribute.MinValue, mData.Attribute.MaxValue);
            // The red dot is hidden by default and shown when the beast's own food is in the bag,
            // or when eats remain and the common food is in the bag, the same conditions the feeding
            // window checks.
            getChildByName("new").visible = false;

            BagModel bagModel = mvcCharge.fetchModel<BagModel>();
            int foodItemID = mGodMonsterModel.getMonsterFood(mData.GodBeastType);
            if (bagModel.getItemCounts(foodItemID) > 0)
            {
                getChildByName("new").visible = true;
                return;
            }
            else if (mData.EatItemETimes > 0 && bagModel.getItemCounts(GodMonsterModel.COMMON_FOOD) > 0)
            {
                getChildByName("new").visible = true;
                return;
            }
           
        }

    }
}
