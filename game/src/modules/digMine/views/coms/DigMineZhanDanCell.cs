/*
 * Lists one bomb type with its icon, its name and the count held in the bag. Clicking the icon
 * sends a bomb request, but only while at least one is held. SetZhaDanCout refreshes the shown
 * count from the bag model and asks the server for fresh bag data.
 */
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.display;
using game.modules.config.models.dbvo;
using game.modules.config.models;
using game.modules.digMine.model;
using game.modules.bag.model;
using game.modules.store.model.vo;

namespace game.modules.digMine.views.coms
{
    public class DigMineZhanDanCell : WListItem
    {
        public UISprite mIcon;
        public UILabel mCout;
        public UILabel mName;
        private CMiningBombDBModel mCMiningBombDBModel;
        private DigMineModel mDigMineModel;
        private CEquipmentDBModel mItemModel;
        private BagModel mBagModel;
        public DigMineZhanDanCell() { }
        protected override void Awake()
        {
            base.Awake();
            mCMiningBombDBModel = mvcCharge.fetchModel<CMiningBombDBModel>();
            mDigMineModel = mvcCharge.fetchModel<DigMineModel>();
            mItemModel = mvcCharge.fetchModel<CEquipmentDBModel>();
            mBagModel = mvcCharge.fetchModel<BagModel>();
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
           // The payload is expected to be a CMiningBombVO. The fields read below assume it is not
           // null.
           CMiningBombVO bombVo= objParam as CMiningBombVO;
            mData = bombVo;
            CEquipmentVO equipVo= mItemModel.getCEquipmentVO(bombVo.itemTempletId);
            mIcon.spriteName = equipVo.icon;
            mName.text = equipVo.name;
            // m_nCounts gates clicks: with a count of 0, a message is shown instead of sending the
            // request.
            m_nCounts = mBagModel.getItemCounts(bombVo.itemTempletId);
            mCout.text = "x" + m_nCounts;
        }
        int m_nCounts = 0;
        CMiningBombVO mData;
        public override void onTargetClick(DisplayObject objTarget)
        {
            // The cell marks itself selected before the base handling, whichever child was
            // clicked, but only the icon triggers the request.
            selected = true;
            base.onTargetClick(objTarget);
            if (objTarget.gameObject == this.mIcon.gameObject)
            {
                if (m_nCounts > 0)
                {
                    DigMineWindow Win = this.mvcCharge.fetchView("DigMineWindow") as DigMineWindow;
                    // The request uses the bomb config id, not the item template id used for the
                    // count.
                    mDigMineModel.request_MsgBombMineData(this.mData.id);
                }
                else
                {
                    PopUpTextManager.getInstance().add("炸弹数量不够！");
                }
            }
        }

        public void SetZhaDanCout()
        {
            // The count shown is the bag model's current figure. requestBagInfo is sent
            // afterwards, so this label reflects the state before that reply arrives.
            m_nCounts = mBagModel.getItemCounts(mData.itemTempletId);
            mCout.text = "x" + m_nCounts;
            DigMineWindow Win = this.mvcCharge.fetchView("DigMineWindow") as DigMineWindow;
            mvcCharge.fetchModel<BagModel>().requestBagInfo();
        }
    }
}
