/*
 * Panel for the mijing boss. Awake binds _onRefresh to the model's beastFam and timerRun to
 * leftFightTime, and dispose removes both bindings. _onRefresh picks a layout from BeastBossStats:
 * the summon panel, the monster panel in progress, or the monster panel with the win view.
 * showNoFinish derives the refresh and fight countdowns from server time and stores them on the
 * model; timerRun redraws those labels and starts or stops the effect. Button clicks check counts
 * and countdowns before sending model requests, and a paid refresh first checks yuanBao and opens
 * a confirmation whose confirm callback sends the refresh.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.display;
using teltabex.assistants.ui;
using game.modules.godMonster.model;
using game.service.data;
using game.modules.config.models.dbvo;
using game.modules.config.models;
using game.common.utils;
using game.common.components;
using teltabex.commands;
using teltabex.vo;
using game.modules.mainModule.model;
using game.modules.store.model;
using game.modules.store.views;

namespace game.modules.godMonster.views.comp
{
    public class MiJingView : WComponent
    {
        public DisplayObject summon;
        public DisplayObject monster;
        public UILabel txtLeftSummon;
        public UILabel txtLeftRefresh;
        public UILabel txtLeftFight;

        public UILabel txtName;
        public UILabel txtHp;
        public UILabel txtItemName;
        public UILabel txtCoins;
        public UILabel txtExp;
        public UISprite spIcon;
        public UISprite spRewardItemIcon;
        public FilledProgressBar progBar;

        public DisplayObject finished;
        public DisplayObject nofinished;
        public UISprite spStar;
        public WMovieClip eff;

        /// <summary>
        /// Holds the last beastFam seen while visible. Click handlers and label builders read
        /// counts and ids from it.
        /// </summary>
        private StructBeastFam m_data;
        private GodMonsterModel gmmodel;
        /// <summary>
        /// Set in _readyRefreshWithYuanbao and shown by GetContent in the confirmation window.
        /// </summary>
        private int m_buyTimeCost;

        protected override void Awake()
        {
            base.Awake();
            gmmodel = mvcCharge.fetchModel<GodMonsterModel>();
            gmmodel.addDataBinding(_onRefresh, "beastFam");
            gmmodel.addDataBinding(timerRun, "leftFightTime");
        }

        void timerRun(object para)
        {
            // A positive leftFightTime shows the countdown and stops the effect; zero or less
            // clears the label and plays the effect.
            if (gmmodel.leftFightTime > 0)
            {
                txtLeftFight.text = string.Format("{0}后挑战", Utils.getTimeFormat(gmmodel.leftFightTime));
                _playEff(false);
            }
            else
            {
                txtLeftFight.text = string.Empty;
                _playEff(true);
            }
            // The refresh label follows the same rule on every tick: a positive leftRefresh shows
            // a countdown, otherwise the free text.
            txtLeftRefresh.text = gmmodel.leftRefresh > 0 ? string.Format("{0}后免费", Utils.getTimeFormat(gmmodel.leftRefresh)) : "免费";
        }

        public override void dispose()
        {
            gmmodel.removeDataBinding(_onRefresh, "beastFam");
            gmmodel.removeDataBinding(timerRun, "leftFightTime");
            base.dispose();
        }

        void _playEff(bool play)
        {
            // Nothing happens when the effect is already in the wanted state, so repeated ticks
            // don't restart playClip(0).
            if (eff.visible == play)
            {
                return;
            }
            if (play)
            {
                eff.visible = true;
                eff.playClip(0);
            }
            else
            {
                eff.stop();
                eff.visible = false;
            }
        }

        void _onRefresh(object objData)
        {
            // Updates that arrive while hidden are ignored, so m_data keeps its previous value
            // until a visible refresh.
            if (!visible)
            {
                return;
            }
            m_data = gmmodel.beastFam;
            // Values outside 1 to 4 match no case and leave the panels as they were.
            switch (m_data.BeastBossStats)
            {
                case 1:     // 未挑战
                    {
                        // In state 1, a summoned or refreshed boss id shows the monster; with
                        // neither id the summon panel shows.
                        if (m_data.BeastSummonId > 0 || m_data.BeastRefreshId > 0)
                        {
                            summon.visible = false;
                            monster.visible = true;
                            showNoFinish();
                        }
                        else
                        {
                            summon.visible = true;
                            monster.visible = false;
                            setSummonView();
                        }
                        break;
                    }
                case 2:     // 挑战中
                    {
                        summon.visible = false;
                        monster.visible = true;
                        showNoFinish();
                        break;
                    }
                case 3:     // 胜利           
                    {
                        showWin();
                        break;
                    }
                case 4:     // 失败
                    {
                        summon.visible = true;
                        monster.visible = false;
                        setSummonView();
                        break;
                    }
            }
        }


        void setSummonView()
        {
            txtLeftSummon.text = "当前VIP" + mvcCharge.fetchModel<MainModel>().vipInfo.Level + "，剩余次数：" + m_data.BeastFamTimes;
        }

        void setMonsterView()
        {
            CFamBossGroupDBModel famBossGroupModel = mvcCharge.fetchModel<CFamBossGroupDBModel>();
            // A refreshed boss id takes precedence over a summoned one when both are set.
            int mapid = m_data.BeastRefreshId > 0 ? m_data.BeastRefreshId : m_data.BeastSummonId;
            CFamBossGroupVO bossGroupVO = famBossGroupModel.getCFamBossGroupVO(mapid);
            CMonsterDBModel monsterModel = mvcCharge.fetchModel<CMonsterDBModel>();
            CMonsterVO monsterVO = monsterModel.getCMonsterVO(bossGroupVO.bossid);
            spIcon.spriteName = bossGroupVO.bossAvatar;
            // The star strip width scales with the star count: 3 stars make it 93 wide.
            spStar.width = bossGroupVO.bossStars * 31;
            // Integer math truncates: 450 hp left of 1000 gives 45. State 1 always shows 100,
            // whatever hp is stored.
            int percent = m_data.BeastBossRemindHp * 100 / monsterVO.hp;    // 血量百分比
            if (m_data.BeastBossStats == 1)
            {
                percent = 100;
            }
            txtHp.text = string.Format("当前血量：[00FF00]{0}%[-]", percent);
            progBar.percent = percent;
            CEquipmentDBModel equipDBModel = mvcCharge.fetchModel<CEquipmentDBModel>();
            CEquipmentVO equipVO = equipDBModel.getCEquipmentVO(bossGroupVO.rewardItem1);
            txtItemName.text = string.Format("{0}x{1}", equipVO.name, bossGroupVO.rewardItem1Count);
            txtCoins.text = string.Format("银币:[1c8ee5]{0}[-]", bossGroupVO.rewardCoin);
            txtExp.text = string.Format("经验:[1c8ee5]{0}[-]", bossGroupVO.rewardExp);
        }

        void showNoFinish()
        {
            finished.visible = false;
            nofinished.visible = true;
            // In state 2 the refresh label and button are hidden and the start button moves to x
            // 0. Otherwise both return and the start button sits at 119.
            if (m_data.BeastBossStats == 2)
            {
                this.txtLeftRefresh.gameObject.SetActive(false);
                this.getChildByName("monster/noFinish/bnRefresh").visible = false;
                this.getChildByName("monster/noFinish/bnStart").x = 0;
            }
            else
            {
                this.txtLeftRefresh.gameObject.SetActive(true);
                this.getChildByName("monster/noFinish/bnRefresh").visible = true;
                this.getChildByName("monster/noFinish/bnStart").x = 119;
            }
            setMonsterView();
            int curTime = ServerTime.getServerTime();
            // The countdowns come from elapsed server time. If BeastFreeRefreshTime is 150 behind
            // curTime, leftRefresh is 600 - 150 = 450, and any result at or below 0 shows the free
            // text. leftFightTime works the same way with 900.
            gmmodel.leftRefresh = 600 - (curTime - m_data.BeastFreeRefreshTime);
            txtLeftRefresh.text = gmmodel.leftRefresh > 0 ? string.Format("{0}后免费", Utils.getTimeFormat(gmmodel.leftRefresh)) : "免费";
            gmmodel.leftFightTime = 900 - (curTime - m_data.BeastBossFightTime);
            txtLeftFight.text = gmmodel.leftFightTime > 0 ? string.Format("{0}后挑战", Utils.getTimeFormat(gmmodel.leftFightTime)) : string.Empty;
        }

        /// <summary>
        /// 显示胜利
        /// </summary>
        void showWin()
        {
            summon.visible = false;
            monster.visible = true;
            setMonsterView();
            nofinished.visible = false;
            finished.visible = true;
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bnSummon":
                    {
                        // Summoning needs at least one BeastFamTimes left. Summon and refresh send
                        // the same model request.
                        if (m_data.BeastFamTimes <= 0)
                        {
                            PopUpTextManager.getInstance().add("[FF0000]次数不足[-]");
                            return;
                        }
                        gmmodel.requestRefreshMJBoss();
                        break;
                    }
                case "bnRefresh":
                    {
                        // While the free-refresh countdown runs, a refresh goes through the paid
                        // confirmation instead.
                        if (gmmodel.leftRefresh > 0)
                        {
                            _readyRefreshWithYuanbao();
                            return;
                        }
                        gmmodel.requestRefreshMJBoss();
                        break;
                    }
                case "bnStart":
                    {
                        // Starting a fight is blocked while leftFightTime is positive.
                        if (gmmodel.leftFightTime > 0)
                        {
                            PopUpTextManager.getInstance().add("[FF0000]暂时还不能挑战[-]");
                            return;
                        }
                        gmmodel.startFight();
                        break;
                    }
                case "bnGetReward":
                    {
                        gmmodel.requestGetReward();
                        break;
                    }
            }
        }

        /// <summary>
        /// 准备用元宝重置秘境
        /// </summary>
        void _readyRefreshWithYuanbao()
        {
            StoreModel mStoreModel = mvcCharge.fetchModel<StoreModel>();
            int value = m_data.BeastRefreshTimes + 1;
            m_buyTimeCost = mStoreModel.GetExpendDic(91, value)[0];//外部调用传进来的VIP数量次数 是从0开始的，为了配合数据要求额加了1
            MainModel mMainModel = mvcCharge.fetchModel<MainModel>();
            // With fewer yuanBao than the cost, only a message shows. Otherwise
            // ExpendGoldTipWindow opens with GetContent for its text and SureDelegate for confirm.
            int mGoldCount = mMainModel.yuanBao;
            if (mGoldCount < m_buyTimeCost)
            {
                PopUpTextManager.getInstance().add("[ff0000]没有足够的元宝[-]");
            }
            else
            {
                ExpendGoldTipWindow.Data data = new ExpendGoldTipWindow.Data();
                data.mContentFun = GetContent;
                data.mSureFunl = SureDelegate;
                data.rememberkey = ExpendGoldTipWindow.DataType.Battle_FastFight;
                sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", data));//传入 函数用于回调，传入 类型用于判断是否还弹框
            }
        }

        /// <summary>
        /// 同意使用元宝刷新
        /// </summary>
        void SureDelegate()
        {
            // Confirming sends the same request as a free refresh; the cost was checked before the
            // window opened.
            gmmodel.requestRefreshMJBoss();
        }

        /// <summary>
        /// 获取花费元宝显示的内容
        /// </summary>
        /// <returns></returns>
        string GetContent()
        {
            // The cost read here is the one stored by the last _readyRefreshWithYuanbao call; for
            // example, 20 renders inside the color markup.
            return "你确定要消耗[ff9812]" + m_buyTimeCost + "[-]元宝来刷新吗？";
        }

        private string _getQuality(int quality)
        {
            // White, green and blue quality map to their own names; every other value maps to one
            // fallback name.
            switch (quality)
            {
                case (int)QualityType.QT_WHITE:
                    return "青铜";
                case (int)QualityType.QT_GREEN:
                    return "白银";
                case (int)QualityType.QT_BLUE:
                    return "黄金";
                default:
                    return "铝合金";
            }
        }
    }

}
