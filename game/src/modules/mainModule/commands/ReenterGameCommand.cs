using game.common.commands;
using game.common.utils;
using game.modules.mainModule.model;
using game.service.data;
using teltabex.mvc;

namespace game.modules.mainModule.commands
{
    /// <summary>
    /// The role logged in again after a reconnect (param: its StructCharacterBase): the loading cover is hidden,
    /// the role and the server time are taken afresh and the main screen's values shown again.
    /// </summary>
    public class ReenterGameCommand : WCommand
    {
        public override void execute(object param)
        {
            sendCommand<ShowLoadingCommand>();
            StructCharacterBase info = (StructCharacterBase)param;
            MainModel mainModel = mvcCharge.fetchModel<MainModel>();
            mainModel.roleInfo = info;
            ServerTime.setServerTime(info.ServerTime);
            foreach (string name in new string[] { "level", "exp", "coin", "yuanBao", "power", "petSoul" })
            {
                mainModel.updateBinding(name);
            }
            base.execute(param);
        }
    }
}
