// TEMPORARY (guild helper): registrations until GameMain has them. Delete before reporting.
using System;
using teltabex.mvc;
namespace Game.Tests
{
    internal static class GuildRegTemp
    {
        internal static void register()
        {
            MVCCharge m = MVCCharge.Instance;
            foreach (string v in new[] { "SociatyWindow", "SociatyJoinWindow", "CreateSociatyWindow", "SociatyListView", "SociatyNoticeWindow", "SociatyFeastWindow", "SociatyRequestListWindow", "SociatyWeekTaskWindow", "SociatyFightWindow", "SociatyGameScheduleWindow", "SocietyMemberWindow" })
                m.registerView(v, Type.GetType("game.modules.sociaty.views." + v + ", Game", true));
            m.registerView("ExpendGoldTipWindow", typeof(game.modules.store.views.ExpendGoldTipWindow));
            m.registerView("StoreWindow", typeof(game.modules.store.views.StoreWindow));
            m.registerListItem("SociatyJoinWindow/list", typeof(game.modules.sociaty.views.comps.SociatyJoinCell));
            m.registerListItem("SociatyListView/list", typeof(SociatyListCell));
            m.registerListItem("SociatyFeastWindow/list", typeof(game.modules.sociaty.views.comps.SociatyFeastCell));
            m.registerListItem("SocietyMemberWindow/list", typeof(game.modules.sociaty.views.comps.SocietyMemberCell));
            m.registerListItem("SociatyRequestListWindow/list", typeof(game.modules.sociaty.views.comps.SociatyRequestCell));
        }
    }
}
