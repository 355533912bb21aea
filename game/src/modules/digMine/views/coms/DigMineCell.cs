/*
 * Renders one mine slot in a list and drives its single action button through three states: start
 * mining, speed up, and harvest. _updateUI picks the state from the slot's MineInfoVO. While
 * mining is in progress it starts a timer whose tick, _TimeUpdate, recomputes the remaining time
 * and speed-up cost, and switches the slot to the harvest state when the time reaches zero. The
 * current state is stored in the button GameObject's name, and onTargetClick switches on that name
 * to start mining, buy a speed-up, harvest, or open the bomb option. mData must be set by
 * _updateUI before any tick runs, because _TimeUpdate reads it.
 */
using System;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.assistant.manager;
using teltabex.commands;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.digMine.model;
using game.modules.digMine.model.vo;
using game.common.utils;
using game.service.data;
using game.core.res;
using game.modules.bag.model;
using game.modules.loginModule.commands;
using game.modules.mainModule.model;
using game.modules.mainModule.model.vo;
using game.modules.map.commands;
using game.modules.store.views;
using game.modules.battle.model;
using game.modules.battle.model.vo;
using game.modules.store.model;
using game.service.socket;

namespace game.modules.digMine.views.coms
{
    public class DigMineCell : WListItem
    {
        public UILabel mName;
        public UILabel txtDrop;
        public UISprite mIcon;
        public UISprite mFlag;	
        public UISprite mButton;
		public WButton bn_Bomb;
        public UILabel mButtonName;
        public UILabel txtCD;
        public UILabel txtSpeedUpCost;
		public WButton bnAction;
        public WMovieClip doneFlag;
        private DigMineModel mDigMineModel;
        private CMiningTempleteDBModel mTableData;
        private CEquipmentDBModel mItemModel;
        public DigMineCell() {
        }
        protected override void Awake()
        {
            base.Awake();
            mDigMineModel = mvcCharge.fetchModel<DigMineModel>();
            mTableData = mvcCharge.fetchModel<CMiningTempleteDBModel>(); 
            mItemModel = mvcCharge.fetchModel<CEquipmentDBModel>(); 

            // The timer is built here, but only _updateUI starts it, and only when a mine is in
            // progress. Each tick calls _TimeUpdate.
            WTimerCallBack timerCallBack = new WTimerCallBack();
            timerCallBack.onRunning = _TimeUpdate;
            mWTimer = new WTimer(1000, 0, false, timerCallBack);
        }

        private void _TimeUpdate(object para)
        {
            doneFlag.visible = false;
            int startTime = this.mData.info.MineTime;
            int nowTime = ServerTime.getServerTime();
            // MineTime is the start timestamp, so this is the time elapsed since mining started.
            int elapsedTime = nowTime - startTime;

            // MineTimeType picks which of the three template durations applies, in minutes. Any
            // type other than 1 or 2 uses intervalTime3.
            int takeTime = 0;
            switch(mData.info.MineTimeType)
            {
                case 1:
                    takeTime = mData.cdata.intervalTime;
                break;
                case 2:
                    takeTime = mData.cdata.intervalTime2;
                break;
                default:
                    takeTime = mData.cdata.intervalTime3;
                break;
            }
            // Minutes are converted to seconds to match the server timestamps. For example, type 1
            // with intervalTime 30 gives 1800; if mining began 600 seconds ago, m_leftTime is
            // 1200. Math.Max holds it at 0 once the time is up.
            takeTime *= 60;
            m_leftTime = Math.Max(0, takeTime - elapsedTime);
            // When the time runs out, the cell switches itself to the harvest state and stops the
            // timer, so no further ticks occur. onTargetClick routes the bn_shouhuo name to
            // request_MsgHarvestMineData.
            if (m_leftTime == 0)
            {
                this.txtCD.gameObject.SetActive(false);
                this.mButton.gameObject.name = "bn_shouhuo";
                this.mButton.spriteName = "com_DaAnNiu";
                this.mFlag.gameObject.SetActive(false);
                this.mButtonName.text = "收矿";
                doneFlag.visible = true;
                mWTimer.stop();
                txtCD.text = "[00baff]开采时间:[-]00:00:00";
                this.txtSpeedUpCost.text = "开采完成";
            }
            else
            {
                // The cost is charged per minute, with a floor of one minute. With 1200 seconds
                // left, mTime is 20; with buyTimeBase 10 and buyTimeBaseGold 5, the cost shown is
                // ceil(20 / 10 * 5) = 10. With 30 seconds left, mTime still counts as 1.
                float mTime = Math.Max(m_leftTime / 60f, 1f);
                this.txtCD.text = "[00baff]开采时间[-]:" + Utils.getTimeFormat(m_leftTime);
                this.txtSpeedUpCost.text = "消耗" + Math.Ceiling((double)(mTime / mData.cdata.buyTimeBase * mData.cdata.buyTimeBaseGold)) + "元宝";
            }
            // This runs after both branches, so the countdown label hidden in the finished branch
            // is made active again and shows the zeroed time.
            if(!this.txtCD.gameObject.activeSelf)
                this.txtCD.gameObject.SetActive(true);
        }

        protected override void _updateUI(object objParam) {
            base._updateUI(objParam);
            doneFlag.visible = false;
            // The cast throws if the list supplies anything other than a MineInfoVO.
            MineInfoVO data = (MineInfoVO)objParam;
            var template = data.cdata;

            var dropItem = mItemModel.getCEquipmentVO(template.dropItemTempId);
            mName.text = "[fece6e]" + template.name + "[-]";
            this.txtDrop.text = "[2aafe7]产出：[-]" + dropItem.name;
            this.mIcon.spriteName = template.icon;
            // Only open slots store a reference in mData. A locked slot leaves mData unchanged and
            // stops the timer.
            if(data.isOpen)
            {
                this.mData = data;
                // This is called once directly so that m_leftTime is current before a state is
                // chosen below. It may already apply the harvest visuals.
                _TimeUpdate(null);
                // The harvest state wins when the server marks the mine as harvestable, or when
                // the countdown has reached zero for a mine that has started (MineTime > 0).
                if (data.info.MineHarvest == 1 || (m_leftTime == 0 && data.info.MineTime > 0))
                {
                    this.mButton.gameObject.name = "bn_shouhuo";
                    this.mButton.spriteName = "com_DaAnNiu";
                    this.mButtonName.text = "收矿";
                    this.txtCD.text = "[00baff]开采时间:[-]00:00:00";
                    this.txtSpeedUpCost.text = "开采完成";
                    doneFlag.visible = true;
                }
                else if (m_leftTime > 0 && data.info.MineTime > 0)
                {
                    this.mButton.gameObject.name = "bn_jiasu";
                    this.mButton.spriteName = "com_DaAnNiu2";
                    this.mButtonName.text = "加速";
                          
                    this.mFlag.gameObject.SetActive(true);
                    doneFlag.visible = false;
                    mWTimer.start();
                }
                else if (data.info.MineTime == 0)
                {
                    this.mButton.gameObject.name = "bn_start";
                    this.mButton.spriteName = "com_DaAnNiu2";
                    this.txtCD.text = string.Empty;
                    this.mButtonName.text = "[fece6e]采矿[-]";
                    this.txtSpeedUpCost.text = string.Empty;
                    doneFlag.visible = false;
                }
                this.mButton.gameObject.SetActive(true);
                bn_Bomb.visible = true;
            }
            else
            {
                mWTimer.stop();
                this.mButton.gameObject.SetActive(false);
                this.txtSpeedUpCost.text = string.Empty;
                // Locked slots hide the action and bomb buttons and show the template level needed
                // to open them.
                this.txtCD.text = "[ff0000]采矿等级" + template.level + "级开启[-]";
                bn_Bomb.visible = false;
                doneFlag.visible = false;
            }

        }

        private WTimer mWTimer;
        private int m_leftTime;
        private MineInfoVO mData;
        /// <summary>
        /// The click is dispatched on the target's name, so the same mButton triggers whichever
        /// action its current name encodes. bn_Bomb is a separate button.
        /// </summary>
        public override void onTargetClick(DisplayObject objTarget) 
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bn_start":
                    // Starting needs a free miner. When every miner is in use (MinersUse equals
                    // Miners), only a message is shown.
                    if (this.mDigMineModel.mStructChaMiningInfo.MinersUse == this.mDigMineModel.mStructChaMiningInfo.Miners)
                    {
                        PopUpTextManager.getInstance().add("[ff0000]没有空闲的矿工[-]");
                        return;
                    }
                    ((MineInfoVO)this.data).type = 1;
                    this.sendCommand<OpenWindowCommand>(new WindowVO("DigMineTimeWindow", this.data));
                    break;
                case "bn_jiasu":
                    this._use_jiashu();
                    break;
                case "bn_shouhuo":
                    this.mDigMineModel.request_MsgHarvestMineData(this.mData.info.MineId);
                    break;
                case "bn_Bomb":
                    this._tryExpMine();
                    break;
            }
        }

        private void _tryExpMine()
        {
            MainModel model = this.mvcCharge.fetchModel<MainModel>();
            // checkFunctionIsOpen returns 0 when feature 30 is available. Otherwise the number it
            // returns is shown as the level needed.
            int openLevel = model.checkFunctionIsOpen(30);
            if (openLevel == 0)
            {
                ((MineInfoVO)this.data).type = 2;
                this.sendCommand<OpenWindowCommand>(new WindowVO("DigMineTimeWindow", this.data));
            }
            else
                PopUpTextManager.getInstance().add("[ff0000]等级到达" + openLevel + "级后开放！[-]");
        }

        private void _use_jiashu()
        {
            int viplevel = this.mvcCharge.fetchModel<MainModel>().vipInfo.Level;
            // Speed-ups are limited by MinersClearCDTimes. When none remain, players below VIP
            // level 15 also get a hint to raise their VIP level.
            if (this.mDigMineModel.mStructChaMiningInfo.MinersClearCDTimes <= 0)
            {
                if (viplevel < 15)
                    PopUpTextManager.getInstance().add("[ff0000]今日加速次数已经用完，请提升VIP等级[-]");
                else
                    PopUpTextManager.getInstance().add("[ff0000]今日加速次数已经用完[-]");
            }
            else
            {
                // This uses the same cost formula as _TimeUpdate, with m_leftTime from the last
                // tick. The delegates below capture mTime, so the dialog shows the cost as it was
                // at click time.
                float mTime = Math.Max(m_leftTime / 60f, 1f);
                // A zero cost skips the confirmation window and sends the clear-time request
                // straight away.
                if (mTime / mData.cdata.buyTimeBase * mData.cdata.buyTimeBaseGold > 0)
                {
                    ExpendGoldTipWindow.Data param = new ExpendGoldTipWindow.Data();
                    param.mContentFun = delegate()
                    {
                        double need = Math.Ceiling((double)(mTime / mData.cdata.buyTimeBase * mData.cdata.buyTimeBaseGold));
                        // Placeholder {1} takes the remaining speed-up count and {2} takes the VIP
                        // level, matching the argument order: need, count, level.
                        string content = string.Format("你确定要消耗[ff9812]{0}元宝[-]来加速采矿吗?，\n你当前的VIP等级是[ff9812]{2}[-]，今日剩余加速次数[ff9812]{1}[-]次", need, this.mDigMineModel.mStructChaMiningInfo.MinersClearCDTimes, viplevel);
                        return content;
                    };
                    param.mSureFunl = delegate()
                    {
                        this.mDigMineModel.request_MsgClearTimeMineData(this.mData.info.MineId);
                    };
                    param.rememberkey = ExpendGoldTipWindow.DataType.DigMine_JiaSu;
                    this.sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", param));
                }
                else
                {
                    this.mDigMineModel.request_MsgClearTimeMineData(this.mData.info.MineId);
                }
            }
        }

        /// <summary>
        /// Stopping the countdown here means no tick runs against a disposed cell.
        /// </summary>
        public override void dispose()
        {
            if (mWTimer != null)
                mWTimer.stop();
            base.dispose();
        }

    }
}
