// TEMPORARY (digMine helper): registrations until GameMain has them; delete this file and its call in DigMineTests then.
using teltabex.mvc;
using game.modules.digMine.views;
using game.modules.digMine.views.coms;
namespace Game.Tests
{
    internal static class DigMineRegTemp
    {
        internal static void register()
        {
            MVCCharge m = MVCCharge.Instance;
            m.registerView("DigMineWindow", typeof(DigMineWindow));
            m.registerView("DigMineTimeWindow", typeof(DigMineTimeWindow));
            m.registerView("ExpendGoldTipWindow", typeof(game.modules.store.views.ExpendGoldTipWindow));
            m.registerListItem("DigMineWindow/listMines", typeof(DigMineCell));
            m.registerListItem("DigMineWindow/listBombs", typeof(DigMineZhanDanCell));
            m.registerListItem("DigMineWindow/listHarvest", typeof(DigMineHarvestItem));
            m.registerListItem("DigMineTimeWindow/listTimes", typeof(DigMineTimeItem));
        }
    }
}
