/*
 * Sets up the game's UI registry once at startup, then hands over to config loading. Awake fills
 * the shared MVCCharge instance with string-to-type pairs. First come the top-level views by name,
 * then parts and toggles inside them, then the row classes of lists, all with "ViewName/child"
 * keys. Last, it creates three GameObjects that carry the SDK receiver components. Start only asks
 * the ConfigModel to load its initial config, relying on Unity having run every Awake first.
 * Nothing here checks a key, so a misspelt name passes silently at this point.
 */
using UnityEngine;
using teltabex.mvc;
using game.common.views;
using game.modules.bag.views;
using game.modules.bag.views.comps;
using game.modules.battle.views;
using game.modules.config.models;
using game.modules.digMine.views;
using game.modules.digMine.views.coms;
using game.modules.dragonCity.views;
using game.modules.dragonCity.views.comps;
using game.modules.equip.view;
using game.modules.ghost.views;
using game.modules.ghost.views.comps;
using game.modules.godMonster.views;
using game.modules.godMonster.views.comp;
using game.modules.heroTower.views;
using game.modules.heroTower.views.comps;
using game.modules.loginModule.views;
using game.modules.loginModule.views.comps;
using game.modules.mainModule.views;
using game.modules.palaistra.views;
using game.modules.palaistra.views.comp;
using game.modules.platform;
using game.modules.roleModule.view;
using game.modules.skillModule.views;
using game.modules.sociaty.views;
using game.modules.sociaty.views.comps;
using game.modules.store.views;

namespace game
{
    /// <summary>
    /// The start class, on the first scene's object. Registers each view name with the class that stands for
    /// its prefab and each list with the class of its item prefab, makes the objects that receive the
    /// platform SDKs' callbacks, then loads the config; the login goes on from there.
    /// </summary>
    public class GameMain : MonoBehaviour
    {
        /// <summary>
        /// Unity calls every Awake in the loaded scene before any Start. That means all names
        /// registered here are in place before the config load below begins.
        /// </summary>
        private void Awake()
        {
            // All registrations go to this one shared instance, the same one Start uses to fetch
            // the ConfigModel.
            MVCCharge mvc = MVCCharge.Instance;
            // A view name is the string other code passes to fetchView, as ItemSelectCell does
            // with "ItemSelectWindow". It need not match the class name, as "BagFastSellUI" and
            // "ExtBagUI" show.
            mvc.registerView("LoadingWindow", typeof(LoadingWindow));
            mvc.registerView("LoginWindow", typeof(LoginWindow));
            mvc.registerView("SystemNoticeWindow", typeof(SystemNoticeWindow));
            mvc.registerView("LoginServerListWindow", typeof(LoginServerListWindow));
            mvc.registerView("CreateRoleWindow", typeof(CreateRoleWindow));
            mvc.registerView("HelpWindow", typeof(HelpWindow));
            mvc.registerView("BagWindow", typeof(BagWindow));
            mvc.registerView("BagFastSellUI", typeof(BagFastSellWindow));
            mvc.registerView("ExtBagUI", typeof(ExtBagWindow));
            mvc.registerView("ItemTipWindow", typeof(ItemTipWindow));
            mvc.registerView("ItemSelectWindow", typeof(ItemSelectWindow));
            mvc.registerView("StoreWindow", typeof(StoreWindow));
            mvc.registerView("ExpendGoldTipWindow", typeof(ExpendGoldTipWindow));
            mvc.registerView("BattleWindow", typeof(BattleWindow));
            mvc.registerView("DragonCityWindow", typeof(DragonCityWindow));
            mvc.registerView("HeroTowerWindow", typeof(HeroTowerWindow));
            mvc.registerView("HeroTowerRankWindow", typeof(HeroTowerRankWindow));
            mvc.registerView("PalaistraWindow", typeof(PalaistraWindow));
            mvc.registerView("ArenaRoleWindow", typeof(ArenaRoleWindow));
            mvc.registerView("RoleWindow", typeof(RoleWindow));
            mvc.registerView("RoleInfoWindow", typeof(RoleInfoWindow));
            mvc.registerView("RoleSwitchEquipWindow", typeof(RoleSwitchEquipWindow));
            mvc.registerView("SoulView", typeof(SoulView));
            mvc.registerView("SkillWindow", typeof(SkillWindow));
            mvc.registerView("GhostWindow", typeof(GhostWindow));
            mvc.registerView("GhostDetailWindow", typeof(GhostDetailWindow));
            mvc.registerView("GhostUpgradeWindow", typeof(GhostUpgradeWindow));
            mvc.registerView("GhostStoreWindow", typeof(GhostStoreWindow));
            mvc.registerView("GhostRecruitResultWindow", typeof(GhostRecruitResultWindow));
            mvc.registerView("GodMonsterWindow", typeof(GodMonsterWindow));
            mvc.registerView("GodMonsterDevourWindow", typeof(GodMonsterDevourWindow));
            mvc.registerView("DigMineWindow", typeof(DigMineWindow));
            mvc.registerView("DigMineTimeWindow", typeof(DigMineTimeWindow));
            mvc.registerView("SociatyWindow", typeof(SociatyWindow));
            mvc.registerView("SociatyListView", typeof(SociatyListView));
            mvc.registerView("CreateSociatyWindow", typeof(CreateSociatyWindow));
            mvc.registerView("SociatyJoinWindow", typeof(SociatyJoinWindow));
            mvc.registerView("SociatyNoticeWindow", typeof(SociatyNoticeWindow));
            mvc.registerView("SociatyRequestListWindow", typeof(SociatyRequestListWindow));
            // Spelled "Society" here, unlike the other guild windows; the list key further down
            // repeats this exact spelling.
            mvc.registerView("SocietyMemberWindow", typeof(SocietyMemberWindow));
            mvc.registerView("SociatyFeastWindow", typeof(SociatyFeastWindow));
            mvc.registerView("SociatyWeekTaskWindow", typeof(SociatyWeekTaskWindow));
            mvc.registerView("SociatyFightWindow", typeof(SociatyFightWindow));
            mvc.registerView("SociatyGameScheduleWindow", typeof(SociatyGameScheduleWindow));

            // Every part key starts with a view name registered above, then a slash, then the name
            // of the part inside that view.
            mvc.registerPart("GodMonsterWindow/mijing", typeof(MiJingView));
            // the fighting view's popping texts come from a manager on its own object
            mvc.registerPart("SociatyFightWindow/fightingView", typeof(SociatyFightingTextManager));
            // the feeding window's six food slots, as many as the item selector lets pick
            for (int i = 1; i <= 6; i++)
            {
                // i runs from 1 to 6, giving the keys "GodMonsterDevourWindow/food1" through
                // "GodMonsterDevourWindow/food6", all bound to the same cell class.
                mvc.registerPart("GodMonsterDevourWindow/food" + i, typeof(GodMonsterDevourCell));
            }
            // the two sexes are one group, male at first; the bag opens on its equips
            mvc.registerToggle("CreateRoleWindow/sex1", 1, true);
            // Shares group 1 with sex1 but passes false, so only sex1 starts on.
            mvc.registerToggle("CreateRoleWindow/sex2", 1, false);
            // The only toggle registered with 0 here, and it starts on.
            mvc.registerToggle("BagWindow/tabEquip", 0, true);

            // Each list key pairs a list under a registered view with the class used for every
            // row. For example, "ItemSelectWindow/listItems" uses ItemSelectCell, whose code reads
            // BagItemVO rows.
            mvc.registerListItem("LoginServerListWindow/listServers", typeof(LoginServerItem));
            mvc.registerListItem("BagWindow/listItems", typeof(BagItemCell));
            mvc.registerListItem("BagWindow/listQualities", typeof(BagQualityItem));
            mvc.registerListItem("ItemSelectWindow/listItems", typeof(ItemSelectCell));
            mvc.registerListItem("StoreWindow/listGoods", typeof(StoreItemCell));
            mvc.registerListItem("DragonCityWindow/listStage", typeof(DragonStageItemCell));
            mvc.registerListItem("DragonCityWindow/listMember", typeof(DragonMemberItemCell));
            mvc.registerListItem("HeroTowerWindow/listFloors", typeof(HeroTowerFloorItem));
            mvc.registerListItem("HeroTowerRankWindow/listRank", typeof(HeroTowerListCell));
            mvc.registerListItem("PalaistraWindow/listEnemys", typeof(palaistraCell));
            mvc.registerListItem("GhostWindow/listGhosts", typeof(GhostWindowItemCell));
            mvc.registerListItem("GhostUpgradeWindow/listCosts", typeof(GhostUpgradeCostItem));
            mvc.registerListItem("GhostStoreWindow/listItems", typeof(GhostStoreItem));
            mvc.registerListItem("GhostStoreWindow/listWeek", typeof(GhostStoreWeekItem));
            mvc.registerListItem("GhostRecruitResultWindow/listGhosts", typeof(GhostRecruitResultItem));
            mvc.registerListItem("GodMonsterWindow/mGodMonsterList", typeof(GodMonsterCell));
            mvc.registerListItem("DigMineWindow/listMines", typeof(DigMineCell));
            mvc.registerListItem("DigMineWindow/listBombs", typeof(DigMineZhanDanCell));
            mvc.registerListItem("DigMineWindow/listHarvest", typeof(DigMineHarvestItem));
            mvc.registerListItem("DigMineTimeWindow/listTimes", typeof(DigMineTimeItem));
            // Several lists are just named "list"; they stay apart because the view name before
            // the slash differs.
            mvc.registerListItem("SociatyListView/list", typeof(SociatyListCell));
            mvc.registerListItem("SociatyJoinWindow/list", typeof(SociatyJoinCell));
            mvc.registerListItem("SociatyRequestListWindow/list", typeof(SociatyRequestCell));
            mvc.registerListItem("SocietyMemberWindow/list", typeof(SocietyMemberCell));
            mvc.registerListItem("SociatyFeastWindow/list", typeof(SociatyFeastCell));

            // Each receiver sits on its own new object, named after its class. Unity's
            // native-to-script messages find an object by its name, so renaming one would stop any
            // callbacks that arrive that way.
            new GameObject("UCCallbackReceiver").AddComponent<UCCallbackReceiver>();
            new GameObject("LJCallbackReceiver").AddComponent<LJCallbackReceiver>();
            new GameObject("P360Sdk").AddComponent<P360Sdk>();
        }

        /// <summary>
        /// Runs after every Awake, so all the views, parts and lists above are registered before
        /// loadInitConfig starts, and whatever it triggers finds them.
        /// </summary>
        private void Start()
        {
            MVCCharge.Instance.fetchModel<ConfigModel>().loadInitConfig();
        }
    }
}
