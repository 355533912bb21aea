/*
 * Drives the notification markers on the main bottom bar. Awake registers the view as a custom
 * singleton, adds it to the top layer, hides the better-equipment marker, sets the background
 * music source and binds one handler per watched model property. Each bound handler sets one tip's
 * visibility from the bound value or a model check. The tip fields must be non-null by Awake.
 * dispose removes the same bindings, handler for handler, before unregistering the singleton.
 */
using System;


using teltabex.mvc;
using teltabex.commands;
using teltabex.assistants.component.helpers;
using teltabex.assistants.ui.layers;
using teltabex.display;

using UnityEngine;



using game.common.consts;
using game.common.utils;

using game.service.data;
using game.service.socket;

using game.modules.roleModule.model;
using game.modules.mainModule;
using game.modules.mainModule.model;
using game.modules.bag.model;
using game.modules.activity.models;
using game.modules.ghost.model;
using game.modules.bag.commands;
using game.modules.mainModule.commands;
using game.modules.sociaty.model;
using game.modules.mainModule.views.comp;
using game.modules.platform.model;
using game.modules.eventModule.models;
using game.modules.dragonCity.models;
using game.modules.godMonster.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;


namespace game.modules.mainModule.views {
    public class MainBottomBarView : WComponent, IWSingleton {
        /// <summary>
        /// 脚下的提示
        /// </summary>
        public DisplayObject betterEquipTip = null;
        public DisplayObject HavePetTip = null;
        public DisplayObject newGhostTip = null;
        public DisplayObject bagFullTip = null;
        public DisplayObject mSociatyTip = null;
        public DisplayObject newMineTip = null;
        public DisplayObject ghostAltarTip = null;
        public DisplayObject worldBOssTip = null;
		public DisplayObject godMonsterTip = null;
        public DisplayObject dragonCityTip = null;

        public MainBottomBarView() { 
        }

        protected override void Awake() {
            base.Awake();
            mvcCharge.registerCustomSingleton(this);
            TopLayer.Instance.add(this.gameObject);

            showBetterEquipTip(false);
            //播放主界面音乐
            SE.setBGMAudio(GetComponent<AudioSource>());


            // Each binding here has a matching removeDataBinding in dispose with the same handler
            // and property name.
            mvcCharge.fetchModel<SociatyModel>().addDataBinding(_onSociatyNotice, "notice");
            mvcCharge.fetchModel<EventsModel>().addDataBinding(_onWorldBossNotice, "isOpen");

            mvcCharge.fetchModel<RoleModel>().addDataBinding(_onBetterEquip, "hasBetterEquips");
            mvcCharge.fetchModel<BagModel>().addDataBinding(_onBagChange, "allItems");

            mvcCharge.fetchModel<BagModel>().addDataBinding(showGhostExchangeTip, "CanExchangeGhost");
            mvcCharge.fetchModel<GhostModel>().addDataBinding(_onGhostAtlarChange,"canExtractGhost");
			//龙纹兽
            mvcCharge.fetchModel<DragonCityModel>().addDataBinding(_onDragonCityChange, "DragonCityInfo");
			//出击
            mvcCharge.fetchModel<GodMonsterModel> ().addDataBinding (_onGodMonsterTip, "newFlag");
        }


        /// <summary>
        /// 龙卷战界
        /// </summary>
        /// <param name="objData"></param>
        private void _onDragonCityChange(System.Object objData) {
            // The bound value must be a MsgGetTeamFightResult, or the cast throws. With fewer
            // remaining fights than the model's maxTimes the tip hides; with no per-stage data it
            // shows.
            MsgGetTeamFightResult msg = (MsgGetTeamFightResult)objData;

            if (msg.TeamFightResidue < mvcCharge.fetchModel<DragonCityModel>().maxTimes) {
                dragonCityTip.visible = false;
                return;
            }

            if (msg.TeamFightData == null) {
                dragonCityTip.visible = true;
                return;
            }

            CTeamFightDBModel cTeamFightModel = mvcCharge.fetchModel<CTeamFightDBModel>();
            // Shows the tip as soon as one stage has fights left: fightMaxTimes 3 with 2 used
            // gives 1 > 0 and shows it, while 3 used gives 0 and moves on. If no stage has any
            // left, the tip hides.
            foreach (StructTeamFightData.TeamFightData item in msg.TeamFightData.FightDatas) {
                CTeamFightVO cTeamFightVO = cTeamFightModel.getCTeamFightVO(item.TeamFightGuanQia);
                if (cTeamFightVO.fightMaxTimes - item.TeamFightTimes > 0) {
                    dragonCityTip.visible = true;
                    return;
                }
            }
            dragonCityTip.visible = false;
        }

        private void _onHasMine(System.Object objData) {
            newMineTip.visible = (bool)objData;
        }

        private void _onGhostAtlarChange(System.Object objData) {
            ghostAltarTip.visible = (bool)objData;
        }
        public void _onGodMonsterTip(System.Object objData)
        {
            // The tip changes only while the function is open, that is, while checkFunctionIsOpen
            // returns 0. Before that the flag is ignored and the tip keeps its current state.
            if (mvcCharge.fetchModel<MainModel>().checkFunctionIsOpen((int)ePlatBottomFunID.GodMonster) == 0)
            {
                godMonsterTip.visible = (bool)objData;
            }
        }
        private void _onSociatyNotice(System.Object objData) {
            mSociatyTip.visible = (bool)objData;
        }

        private void _onWorldBossNotice(System.Object objData) {
            worldBOssTip.visible = (bool)objData;
        }

        /// <summary>
        /// 宠物开启可抽取但未抽取显示红点提示
        /// </summary>
        /// <param name="param"></param>
        private void _onPetOpenNotCreate(System.Object param) {
            // Visibility is the inverse of the flag, so false shows the tip.
            HavePetTip.visible = !(bool)param;
        }

        /// <summary>
        /// 粉尘，技能绑定
        /// </summary>
        /// <param name="objData"></param>
        private void _onSkillChange(System.Object objData) {
            // Maps level to a tier: 35 and up gives 4, 20–34 gives 3, 10–19 gives 2, 5–9 gives 1,
            // and below 5 stays 0. Level 22, for example, gives 3.
            int nLv = mvcCharge.fetchModel<MainModel>().roleInfo.Level;
            int nNum = 0;
            if (nLv >= 35) {
                nNum = 4;
            } else if (nLv >= 20) {
                nNum = 3;
            } else if (nLv >= 10) {
                nNum = 2;
            } else if (nLv >= 5) {
                nNum = 1;
            }
        }

        private void _onBagChange(System.Object objData) {
            // Ignores the bound value and asks BagModel directly, so any change to allItems
            // rechecks whether the bag is full.
            if (mvcCharge.fetchModel<BagModel>().checkBagFull(0)) {
                bagFullTip.visible = true;
            } else {
                bagFullTip.visible = false;
            }
        }

        private void _onBetterEquip(System.Object objData) {
            betterEquipTip.visible = (bool)objData;
        }

        /// <summary>
        /// 显示主面板上的属性提升提示
        /// </summary>
        /// <param name="bShow">If set to <c>true</c> b show.</param>
        private void showBetterEquipTip(bool bShow) {
            betterEquipTip.visible = bShow;
        }

        /// <summary>
        /// 显示装备兑换提示
        /// </summary>
        /// <param name="bShow"></param>
        private void showGhostExchangeTip(System.Object bShow) {
            // bShow arrives as a boxed bool from the CanExchangeGhost binding.
            newGhostTip.visible = (bool)bShow;
        }

        /// <summary>
        /// Removing these bindings stops the models from calling this view's handlers after
        /// disposal. The singleton is unregistered before base disposal.
        /// </summary>
        public override void dispose() {
            mvcCharge.fetchModel<SociatyModel>().removeDataBinding(_onSociatyNotice, "notice");
            mvcCharge.fetchModel<EventsModel>().removeDataBinding(_onWorldBossNotice, "isOpen");

            mvcCharge.fetchModel<RoleModel>().removeDataBinding(_onBetterEquip, "hasBetterEquips");
            mvcCharge.fetchModel<BagModel>().removeDataBinding(_onBagChange, "allItems");

            mvcCharge.fetchModel<BagModel>().removeDataBinding(showGhostExchangeTip, "CanExchangeGhost");
            mvcCharge.fetchModel<GhostModel>().removeDataBinding(_onGhostAtlarChange, "canExtractGhost");
            mvcCharge.fetchModel<DragonCityModel>().removeDataBinding(_onDragonCityChange, "DragonCityInfo");
            //出击
            mvcCharge.fetchModel<GodMonsterModel>().removeDataBinding(_onGodMonsterTip, "newFlag");
            mvcCharge.removeCustomSingleton(this);
            base.dispose();
        }
    }
}
