/*
 * Uses the same gate as the soul view, with the GodMonster id. A positive result from
 * checkFunctionIsOpen becomes a red popup text; otherwise GodMonsterWindow opens through
 * OpenWindowCommand with no data.
 */
using game.common.consts;
using game.modules.mainModule.model;
using game.modules.roleModule.model.vo;
using game.modules.roleModule.view;
using teltabex.assistants.ui;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
namespace game.modules.roleModule.commands
{
	public class ShowShenHunCommand : WCommand
	{
		public ShowShenHunCommand()
		{
		}

		public override void execute(object param)
		{
			MainModel model = mvcCharge.fetchModel<MainModel>();
			int result = model.checkFunctionIsOpen((int)ePlatBottomFunID.GodMonster);
			if (result > 0)
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + "开放等级：" + result + "级[-]");
			}
			else
			{
				
				sendCommand<OpenWindowCommand>(new WindowVO("GodMonsterWindow", null));
			}
			base.execute(param);
		}
	}
}
