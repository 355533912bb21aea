/*
 * Feeding window for one god beast. show takes a StructGodBeast, runs Init once to cache child
 * widgets and models, then refresh fills in the icon, the current and next-level attribute text,
 * the level and experience bar, and two food slots. Slot 1 holds the food the model maps to the
 * beast type, and slot 2 holds the common food. Each slot uses the bag entry when there is one and
 * otherwise falls back to config data, so an unowned slot still renders, with a count of x0. The
 * feed buttons check bag stock, and for slot 2 also the remaining eat count, before sending the
 * eat request through the model. A separate selection list is cleared whenever the bag's allItems
 * binding fires; it is handed to the item selector and reported back through a command.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.assistants.ui;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using System.Collections.Generic;
using game.common.components;
using game.service.data;
using game.modules.equip.view;
using game.modules.mainModule.model;
using game.modules.godMonster.model;
using game.modules.roleModule.model;
using System.Linq;
using teltabex.display;
using teltabex.components;
using teltabex.vo;
using teltabex.commands;

namespace game.modules.godMonster.views
{
    public class GodMonsterDevourWindow : WWindow
    {
        /// <summary>
        /// Slot 1 shows the beast's own food. onTargetClick matches its WButton to open an item
        /// tip.
        /// </summary>
        public ItemCell item1;
        /// <summary>
        /// Slot 2 shows the common food. Feeding from it also needs remaining eats.
        /// </summary>
        public ItemCell item2;
        public UILabel txtLeftTime;     // 剩余使用次数

        private BagItemVO bagItemVO1;// 可使用的背包道具
        private BagItemVO bagItemVO2;// 可使用的背包道具

        /// <summary>
        /// These widgets are looked up by child name in Init, so they are null until the first
        /// show.
        /// </summary>
        private UILabel mCurrentLevelAtt;
        private UILabel mNextLevelAtt;
        private UILabel mLevel;
        private UISprite mGodMonsterIcon;
        private FilledProgressBar mjingyantiao;

        /// <summary>
        /// Both models are fetched in Init, and refresh depends on mGodMonsterModel, so Init must
        /// run before refresh.
        /// </summary>
        private GodMonsterModel mGodMonsterModel;
        private BagModel mBagModel;

        private List<BagItemVO> mEatItemList;   // 要吞噬的道具
        /// <summary>
        /// Set at the end of Init, so a later show does not bind AutoRefreshItemCell to the bag a
        /// second time.
        /// </summary>
        private bool orInit = false;
        /// <summary>
        /// Holds the last data passed to refresh. The slot-2 buttons read its EatItemETimes.
        /// </summary>
        private StructGodBeast m_godBeastInfo;
        /// <summary>
        /// Config data for each slot, taken from the bag entry when the item is owned and from the
        /// equipment table otherwise. The tip window opens with this data.
        /// </summary>
        private CEquipmentVO item1CData;
        private CEquipmentVO item2CData;
        public GodMonsterDevourWindow()
            : base()
        {
        }

        public override void show(object param = null)
        {
            base.show(param);

            if (!orInit)
            {
                // Runs on the first show only. It caches widgets and binds to the bag model.
                Init();
            }
            // The explicit cast lets null through, and refresh then updates nothing, but it throws
            // for any value that is not a StructGodBeast.
            refresh((StructGodBeast)param);
        }

        public void refresh(StructGodBeast mdata)
        {
            m_godBeastInfo = mdata;
            if (mdata != null)
            {
                // 图标
                mGodMonsterIcon.spriteName = mGodMonsterModel.getGodMonsterIconStr(mdata.GodBeastType);

                mCurrentLevelAtt.text = mGodMonsterModel.GetGodMonsterAtt( mdata.Attribute.Type, mdata.Attribute.HaveTwoValue, mdata.Attribute.MinValue, mdata.Attribute.MaxValue);

                // The template row for Level + 1 supplies the preview attribute; for example, a
                // level 4 beast previews level 5.
                CGodBeastVO NexGodBeastvo = mGodMonsterModel.GetMobanId(mdata.GodBeastType, mdata.Level + 1);
                mNextLevelAtt.text = mGodMonsterModel.GetGodMonsterAtt(NexGodBeastvo.attributeType, NexGodBeastvo.haveTwoValue, NexGodBeastvo.attributeMinValue, NexGodBeastvo.attributeMaxValue);
                mLevel.text = string.Format("LV.{0}  {1}/{2}", mdata.Level, mdata.Exp, mdata.LevelExp);
                // Truncated integer percentage: Exp 40 of LevelExp 120 gives (int)33.3 = 33.
                mjingyantiao.percent = (int)(100 * mdata.Exp / (float)mdata.LevelExp);

                BagModel mBagModel = mvcCharge.fetchModel<BagModel>();

                // The food item ID depends on the beast type. A null bag lookup is treated as not
                // owned and takes the config fallback below.
                int ItemId = mGodMonsterModel.getMonsterFood(mdata.GodBeastType);
                bagItemVO1 = mBagModel.getItemByCid(ItemId);
                if (bagItemVO1 != null)
                {
                    item1CData = bagItemVO1.cdata;
                }
                else
                {
                    CEquipmentDBModel mCEquipmentDBModel = mvcCharge.fetchModel<CEquipmentDBModel>();
                    item1CData = mCEquipmentDBModel.getCEquipmentVO(ItemId);
                }

                setItemCellView(item1, bagItemVO1, item1CData);

                // Slot 2 always holds the common food, whatever the beast type.
                bagItemVO2 = mBagModel.getItemByCid(GodMonsterModel.COMMON_FOOD);
                if (bagItemVO2 != null)
                {
                    item2CData = bagItemVO2.cdata;
                }
                else
                {
                    CEquipmentDBModel mCEquipmentDBModel = mvcCharge.fetchModel<CEquipmentDBModel>();
                    item2CData = mCEquipmentDBModel.getCEquipmentVO(GodMonsterModel.COMMON_FOOD);
                }
                setItemCellView(item2, bagItemVO2, item2CData);

                // The remaining count is clamped with Mathf.Max, so an EatItemETimes of -1 shows
                // as 0. The markup around it colors the number.
                txtLeftTime.text = string.Format("当前VIP" + mvcCharge.fetchModel<MainModel>().vipInfo.Level + "\n剩余次数：[fece6e]{0}[-]", Mathf.Max(0, mdata.EatItemETimes));
            }
        }

        public override void hide()
        {
            RoleModel mRoleModel = mvcCharge.fetchModel<RoleModel>();
            mRoleModel.requestAllRolesInfo();

            base.hide();
        }

        private void Init()
        {
            mCurrentLevelAtt = getChildComponentByName<UILabel>("CurrentLevelAtt");
            mNextLevelAtt = getChildComponentByName<UILabel>("NextLevelAtt");
            mLevel = getChildComponentByName<UILabel>("Level");
            mGodMonsterIcon = getChildComponentByName<UISprite>("GodMonsterIcon");

            mGodMonsterModel = mvcCharge.fetchModel<GodMonsterModel>();

            mjingyantiao = getChildComponentByName<FilledProgressBar>("jingyantiao");

            mBagModel = mvcCharge.fetchModel<BagModel>();
            // Every change reported under allItems clears the pending selection through
            // AutoRefreshItemCell. dispose removes this binding.
            mBagModel.addDataBinding(AutoRefreshItemCell, "allItems");
            mEatItemList = new List<BagItemVO>();
            orInit = true;
        }
        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            // Icon clicks are matched against each slot's WButton and return early, so they never
            // reach the feed switch below.
            if (objTarget == item1.GetComponent<WButton>())
            {
                sendCommand<OpenWindowCommand>(new WindowVO("ItemTipWindow", item1CData));
                return;
            }
            if (objTarget == item2.GetComponent<WButton>())
            {
                sendCommand<OpenWindowCommand>(new WindowVO("ItemTipWindow", item2CData));
                return;
            }
            // The beast type sent with the request comes from the show data, while the
            // remaining-count check uses m_godBeastInfo as set by refresh.
            StructGodBeast VOData = dataFromShow as StructGodBeast;
            switch (objTarget.name)
            {
                // tuishi1 and tuishiall1 differ only in the last request argument, 0 versus 1.
                // Both need at least one slot-1 item in the bag.
                case "tuishi1":
                    if (bagItemVO1 == null || bagItemVO1.info.ItemStack <= 0)
                    {
                        PopUpTextManager.getInstance().add("道具不足");
                    }
                    else
                    {
                        mGodMonsterModel.request_MsgGetGodBeastEatData(VOData.GodBeastType, bagItemVO1.info.ItemId, 0);
                    }
                    break;
                case "tuishiall1":
                    if (bagItemVO1 == null || bagItemVO1.info.ItemStack <= 0)
                    {
                        PopUpTextManager.getInstance().add("道具不足");
                    }
                    else
                    {
                        mGodMonsterModel.request_MsgGetGodBeastEatData(VOData.GodBeastType, bagItemVO1.info.ItemId, 1);
                    }
                    break;
                // Slot 2 checks the eat count before stock, so with no eats left the count message
                // shows even if the bag is also empty.
                case "tuishi2":
                    if (m_godBeastInfo.EatItemETimes <= 0)
                    {
                        PopUpTextManager.getInstance().add("次数已经用完");
                    }
                    else if (bagItemVO2 == null || bagItemVO2.info.ItemStack <= 0)
                    {
                        PopUpTextManager.getInstance().add("道具不足");
                    }
                    else
                    {
                        mGodMonsterModel.request_MsgGetGodBeastEatData(VOData.GodBeastType, bagItemVO2.info.ItemId, 0);
                    }
                    break;
                case "tuishiall2":
                    if (m_godBeastInfo.EatItemETimes <= 0)
                    {
                        PopUpTextManager.getInstance().add("次数已经用完");
                    }
                    else if (bagItemVO2 == null || bagItemVO2.info.ItemStack <= 0)
                    {
                        PopUpTextManager.getInstance().add("道具不足");
                    }
                    else
                    {
                        mGodMonsterModel.request_MsgGetGodBeastEatData(VOData.GodBeastType, bagItemVO2.info.ItemId, 1);
                    }
                    break;
            }
        }
        void setItemCellView(ItemCell mItemCell, BagItemVO itemvo, CEquipmentVO cvo)
        {
            DisplayObject go = mItemCell.GetComponent<DisplayObject>();

            // Config data sets the look first, so an unowned item still shows its icon, name and
            // base quality.
            mItemCell.setIcon(cvo.icon);
            mItemCell.setDescription(cvo.name);
            mItemCell.setQuality(cvo.baseQuality);

            // When the item is not owned, the count reads x0 and the base quality stays.
            if (null == itemvo)
            {
                go.getChildComponentByName<UILabel>("txtNum").text = "x0";
                return;
            }
            // When the item is owned, the bag item's quality replaces the base quality and its
            // stack gives the count; for example, 12 shows x12.
            mItemCell.setQuality(itemvo.info.ItemQulity);
            go.getChildComponentByName<UILabel>("txtNum").text = "x" + itemvo.info.ItemStack;
            mItemCell.setStrongVisible(false);
        }

        /// <summary>
        /// 刷新背包物品道具
        /// </summary>
        /// <param name="param"></param>
        void AutoRefreshItemCell(object param)
        {
            // Any bag change drops the chosen items by swapping in a new empty list, so the next
            // selector opening starts with nothing selected.
            mEatItemList = new List<BagItemVO>();
        }

        public void ClickOpenSelectItemWindow()
        {
            // Candidates come from the beast type in the show data. GodMonsterDevourCell calls
            // this method when a selection slot is clicked.
            StructGodBeast VOData = dataFromShow as StructGodBeast;
            GodMonsterModel GodMonsterModel = mvcCharge.fetchModel<GodMonsterModel>();
            List<BagItemVO> allItemList = GodMonsterModel.GetGodMonsterDevourItemList(VOData.GodBeastType, -1);
            ItemSelectWindow mWindow = (ItemSelectWindow)mvcCharge.fetchView("ItemSelectWindow");
            // Opens the selector for at most 6 items, with the current selection and every
            // candidate item (-1: the model lists them all).
            mWindow.setData(6, mEatItemList, allItemList, new ItemSelectWindow.SelecteItemsCallback(onCallback));
        }

        /// <summary>
        /// Callback from ItemSelectWindow. It keeps the chosen list for the next opening and passes
        /// it on in RefreshGodMonsterDevourItemListCommand.
        /// </summary>
        void onCallback(List<BagItemVO> SelectItemlist)
        {
            mEatItemList = SelectItemlist;
            sendCommand<game.modules.godMonster.command.RefreshGodMonsterDevourItemListCommand>(SelectItemlist);
        }

        public override void dispose()
        {
            base.dispose();
            // Matches the binding added in Init.
            mBagModel.removeDataBinding(AutoRefreshItemCell, "allItems");
        }
    }
}
