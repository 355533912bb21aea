/*
 * Shows one reward entry as an icon plus a quality-coloured "name x count" label. The data can be
 * either a loot record or a mine yield record.
 */
using UnityEngine;
using teltabex.assistant.manager;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.display;
using game.modules.mainModule.model;
using game.modules.config.models;
using game.modules.bag.model;
using game.modules.config.models.dbvo;
using game.common.utils;
using game.service.data;

namespace game.modules.digMine.views.coms
{
    public class DigMineHarvestItem : WListItem
    {
        public UISprite icon;
        public UILabel txtName;
        public DigMineHarvestItem() 
        {
        }

        public override object data
        {
            get
            {
                return base.data;
            }
            set
            {
                base.data = value;
            }
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            CEquipmentVO cvo;
            int count = 0;
            // Two record shapes are accepted. StructLootInfo supplies ItemId and ItemCount, and
            // StructGetMine supplies MineItemTempleteId and MineItemNums; both are resolved
            // through the equipment table.
            if (objParam is StructLootInfo)
            {
                var item = (StructLootInfo)objParam;
                cvo = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(item.ItemId);
                count = item.ItemCount;
            }
            else if (objParam is StructGetMine)
            {
                var item = (StructGetMine)objParam;
                cvo = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(item.MineItemTempleteId);
                count = item.MineItemNums;
            }
            else
            {
                this.visible = false;
                return;
            }


            // An item id with no equipment entry also hides the cell.
            if (cvo == null)
            {
                this.visible = false;
                return;
            }
            // The count is appended directly to the name after an "x", and the whole text is
            // coloured by the item's baseQuality; a count of 3 ends the label with "x3".
            this.txtName.text = Utils.getRichColorTextByQuality(cvo.name + "x" + count, cvo.baseQuality);
            this.icon.spriteName = cvo.icon;

        }
    }
}
