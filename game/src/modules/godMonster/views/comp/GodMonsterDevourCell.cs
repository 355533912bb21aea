/*
 * Slot in the devour selection list. An empty slot shows the jia child and a blank ItemCell; a
 * filled slot shows a bag item's icon, quality and stack count. Clicking any slot asks the
 * GodMonsterDevourWindow view to open the item selector. refreshNumber re-reads the bag count for
 * the item shown.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.assistants.ui.comps;
using game.modules.equip.commands;
using game.modules.equip.model;
using game.modules.bag.model;
using teltabex.commands;
using teltabex.vo;
using game.modules.bag.models;
using game.modules.config.models;
using game.common.components;
using game.modules.bag.model.vo;
using teltabex.assistants.ui;
using game.modules.mall.views;
using game.modules.equip.models;
using game.modules.config.models.util;
using game.common.utils;
using game.modules.godMonster.views;

namespace game.modules.godMonster.views.comp
{
    public class GodMonsterDevourCell : WListItem
    {
        private GameObject mjia;
        private ItemCell mItemCell;


        public GodMonsterDevourCell()
            : base()
        {

        }

        protected override void Start()
        {
            base.Start();
            mjia = getChildObjectByName("jia");
            mItemCell = this.GetComponent<ItemCell>();
            addClickListener(this.gameObject , _Click);
            // Draws the empty state at start, so jia shows until data is applied.
            _updateUI(null);
        }

        void _Click(GameObject obj)
        {
            // The window is fetched by view name, so the cell depends on GodMonsterDevourWindow
            // being registered under that name.
            GodMonsterDevourWindow mWindow = mvcCharge.fetchView("GodMonsterDevourWindow") as GodMonsterDevourWindow;
            mWindow.ClickOpenSelectItemWindow();
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            // With data, for example a stack of 7, the label shows x7 and jia is hidden.
            if(null != objParam)
            {
                BagItemVO vo = objParam as BagItemVO;
                mItemCell.setIcon(vo.cdata.icon);
                mItemCell.setQuality(vo.info.ItemQulity);
                mItemCell.setDescription("x" + vo.info.ItemStack);
                mItemCell.setStrongVisible(false);
                mjia.SetActive(false);
            }
            else
            {
                // Without data every ItemCell field is cleared, so a reused slot shows no leftover
                // item.
                mItemCell.setStrongVisible(false);
                mItemCell.setIcon(null);
                mItemCell.setQuality(0);
                mItemCell.setDescription(string.Empty);
                mjia.SetActive(true);
            }
        }

        public void refreshNumber()
        {
            if (null == data)
            {
                return;
            }
            BagItemVO vo = data as BagItemVO;
            // The count is looked up by the config id. A count of 0 clears data; any other count
            // only updates the label, for example 3 shows x3.
            int newCount = mvcCharge.fetchModel<BagModel>().getItemCounts(vo.cdata.id);
            if (newCount == 0)
            {
                data = null;
            }
            else
            {
                mItemCell.setDescription("x" + newCount);
            }
        }
    }
}
