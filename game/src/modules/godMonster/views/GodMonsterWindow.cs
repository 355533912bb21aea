/*
 * Main god beast window with two panels switched by a toggle: off shows the beast list, and on
 * shows the mijing panel and requests its data. Start binds Refresh to the model's
 * myGodMonsterInfo and then requests beast data, so the list is rebuilt whenever that data
 * changes. Refresh lists the four beasts in a fixed order, shows a soul stage derived from their
 * combined levels, and sets two red dots from the model's CdFlag and foodFlag. dispose removes the
 * binding before disposing the base window.
 */
using UnityEngine;
using teltabex.mvc;
using game.modules.config.models;
using game.modules.equip.commands;
using System.Collections.Generic;
using teltabex.assistants.ui;
using game.modules.config.models.dbvo;
using game.modules.mainModule.model;
using game.modules.bag.models;
using game.modules.store.views;
using teltabex.display;
using game.modules.bag.model;
using teltabex.vo;
using teltabex.assistants.ui.comps;
using game.service.data;
using game.modules.roleModule.commands;
using game.modules.godMonster.model;
using game.modules.bag.model.vo;
using game.modules.loginModule.commands;

namespace game.modules.godMonster.views
{
    public class GodMonsterWindow : WExclusionaryWindow
    {
        public WList mGodMonsterList;
        public DisplayObject monster;
        public DisplayObject mijing;
        public UIToggle toggMonster;
        public UILabel txtSHLv;
        public DisplayObject zhuNew;
        public DisplayObject qingNew;
        public DisplayObject baiNew;
        public DisplayObject xuanNew;
        public DisplayObject miJingNew;
        public DisplayObject peiYangNew;
        private MainModel mMainModel;
        private GodMonsterModel mGodMonsterModel;
        public GodMonsterWindow() : base()
        {
        }

        protected override void Start()
        {
            base.Start();
            // Toggle changes call onTypeChanged. The binding below rebuilds the list each time
            // myGodMonsterInfo changes, including after the request that follows.
            EventDelegate.Add(toggMonster.onChange, onTypeChanged);
            mMainModel = mvcCharge.fetchModel<MainModel>();
            mGodMonsterModel = mvcCharge.fetchModel<GodMonsterModel>();
            mGodMonsterModel.addDataBinding(Refresh, "myGodMonsterInfo");
            mGodMonsterModel.request_MsgGetGodBeastData();
        }

        public void onTypeChanged()
        {
            // Toggle off shows the beast list and rebuilds it from the model's cached data,
            // without a new request.
            if (!toggMonster.value)
            {
                mijing.visible = false;
                monster.visible = true;
                Refresh(null);
            }
            else
            {
                // Toggle on shows the mijing panel and asks the model for beast fam data.
                // MiJingView redraws from its beastFam binding.
                monster.visible = false;
                mijing.visible = true;
                mGodMonsterModel.requestBeastFam();
            }
        }
        public override void show(object param = null)
        {
            base.show(param);
        }

        public void Refresh(object param)
        {
            // The list always has four entries in this order. List.Add accepts null, so a missing
            // beast would go in as-is.
            StructRoleGodBeast godBeast = mGodMonsterModel.myGodMonsterInfo;
            List<StructGodBeast> InfoList = new List<StructGodBeast>();
            InfoList.Add(godBeast.AzureDragon);
            InfoList.Add(godBeast.WhiteTiger);
            InfoList.Add(godBeast.VermilionBird);
            InfoList.Add(godBeast.BlackTortoise);
          
            mGodMonsterList.setDataSource(InfoList.ToArray());

            _showSHLv();

            // miJingNew mirrors CdFlag and peiYangNew mirrors foodFlag, both recomputed on every
            // Refresh.
            if (mGodMonsterModel.CdFlag == true)
            {
                miJingNew.visible = true;
            }
            else
            {
                miJingNew.visible = false;
            }

            if (mGodMonsterModel.foodFlag == true)
            {
                peiYangNew.visible = true;
            }
            else
            {
                peiYangNew.visible = false;
            }
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bnHelp":
                    sendCommand<ShowHelpWindowCommand>(10009);
                    break;
                case "bnGodSoul":
                    sendCommand<ShowShenHunCommand>(null);
                    break;
            }
        }

        /// <summary>
        /// Builds a sprite name from a profession prefix and a sex suffix. Unknown values fall back
        /// to zhanshi_ and nans; for example, FaShi with NV gives fashi_nvs.
        /// </summary>
        private string get_mRoleIcon(int mProfession, int mSex)
        {
            string path = string.Empty;
            switch (mProfession)
            {
                case (int)GProType.ZhanShi:
                    path = "zhanshi_";
                    break;
                case (int)GProType.DaoShi:
                    path = "daoshi_";
                    break;
                case (int)GProType.FaShi:
                    path = "fashi_";
                    break;
                default:
                    path = "zhanshi_";
                    break;
            }
            switch (mSex)
            {
                case (int)GSexType.NAN:
                    path = path + "nans";
                    break;
                case (int)GSexType.NV:
                    path = path + "nvs";
                    break;
                default:
                    path = path + "nans";
                    break;
            }
            return path;
        }
        /// <summary>
        /// 显示神魂等级
        /// </summary>
        private void _showSHLv()
        {
            // The soul row is looked up by the sum of all four levels. Levels 3, 4, 2 and 1 give
            // row 10; a stage of 2 in that row displays +2, and stage 0 leaves the label blank.
            StructRoleGodBeast godBeast = mGodMonsterModel.myGodMonsterInfo;
            int shLv = godBeast.AzureDragon.Level;
            shLv += godBeast.WhiteTiger.Level;
            shLv += godBeast.VermilionBird.Level;
            shLv += godBeast.BlackTortoise.Level;
            CShenHunDBModel mCShenHunDBModel = mvcCharge.fetchModel<CShenHunDBModel>();
            CShenHunVO mCShenHunVO = mCShenHunDBModel.getCShenHunVO(shLv);
            int step = mCShenHunVO.stage;
            string sh = string.Empty;
            if (step > 0)
            {
                sh = "+" + step;
            }

            txtSHLv.text = sh;
        }
        public override void dispose()
        {
            // The binding is removed before the base dispose, so Refresh is not called on a
            // disposed window.
            mGodMonsterModel.removeDataBinding(Refresh, "myGodMonsterInfo");
            base.dispose();
        }
    }
}
