/*
 * Gates the feature through MainModel.checkFunctionIsOpen(26). A positive result is shown as a red
 * popup text; otherwise SoulView is shown in QIANG_HUN mode and then given the RoleListVO.
 */
using game.modules.mainModule.model;
using game.modules.roleModule.model.vo;
using game.modules.roleModule.view;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.roleModule.commands
{
	public class ShowQiangHunCommand : WCommand
	{
		public ShowQiangHunCommand()
		{
		}

		public override void execute(object param)
		{
			MainModel model = mvcCharge.fetchModel<MainModel>();
			int result = model.checkFunctionIsOpen(26);
			if (result > 0)
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + "开放等级：" + result + "级[-]");
			}
			else
			{
				SoulView soulWindow = mvcCharge.fetchView("SoulView") as SoulView;
				soulWindow.show(SoulView.QIANG_HUN);
				soulWindow.setData(param as RoleListVO);
			}
			base.execute(param);
		}
	}
}
