using game.common.utils;
using game.modules.bag.model;
using game.modules.battle.views.scripts;
using game.modules.config.commands;
using game.modules.guide.commands;
using game.modules.mainModule.model;
using game.modules.mainModule.views;
using game.modules.roleModule.model;
using game.service.data;
using teltabex.mvc;
using UnityEngine;

namespace game.modules.mainModule.commands
{
    /// <summary>
    /// The role logged in (param: its StructCharacterBase): the role and the server time are kept, the login
    /// module goes (its socket callbacks with it), ReloginModel is made so a disconnect offers to reconnect,
    /// the first data is asked for, the main screen is shown and the battles start, as after a reconnect.
    /// </summary>
    public class EnterGameCommand : WCommand
    {
        public override void execute(object param)
        {
            StructCharacterBase info = (StructCharacterBase)param;
            mvcCharge.fetchModel<MainModel>().roleInfo = info;
            ServerTime.setServerTime(info.ServerTime);
            if (StartupCommand.loginModule != null)
            {
                StartupCommand.loginModule.dispose();
                StartupCommand.loginModule = null;
            }
            mvcCharge.fetchModel<ReloginModel>();
            mvcCharge.fetchModel<BagModel>().requestInitBagInfo();
            mvcCharge.fetchModel<RoleModel>().requestAllRolesInfo();
            GameObject mainView = new GameObject("MainBottomBarView");
            mainView.AddComponent<AudioSource>();
            // the prefab's badges: sprites, hidden until their bindings show them
            foreach (string tip in new[] { "betterEquipTip", "HavePetTip", "newGhostTip", "bagFullTip", "mSociatyTip", "newMineTip", "ghostAltarTip", "worldBOssTip", "godMonsterTip", "dragonCityTip" })
            {
                GameObject badge = mainView.transform.Find(tip).gameObject;
                badge.AddComponent<UISprite>();
                badge.SetActive(false);
            }
            mainView.AddComponent<MainBottomBarView>();
            BattleControl.Instance.requestOfflineReport();
            BattleControl.Instance.startCheckOnlineReport(6 * 1000);
            sendCommand<CheckGuideCommand>();
            base.execute(param);
        }
    }
}
