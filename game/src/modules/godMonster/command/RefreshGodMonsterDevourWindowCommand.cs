/*
 * Runs after a devour succeeds: shows a success popup, then refreshes the devour window with the
 * new StructGodBeast if that window is open.
 */
using game.modules.config.models.dbvo;
using game.modules.godMonster.views;
using teltabex.assistants.ui;
using game.service.data;
using UnityEngine;

namespace game.modules.godMonster.command
{
	/// <summary>
	/// 更新吞噬界面
	/// </summary>
	public class RefreshGodMonsterDevourWindowCommand : teltabex.mvc.WCommand
	{
		public RefreshGodMonsterDevourWindowCommand()
			: base()
		{
		}

		public override void execute(object param)
		{
			// The popup shows even when the window is closed.
			PopUpTextManager.getInstance().add("吞噬成功！");
			if (this.mvcCharge.hasView("GodMonsterDevourWindow"))
			{
				GodMonsterDevourWindow _window = (GodMonsterDevourWindow)this.mvcCharge.fetchView("GodMonsterDevourWindow");
				_window.refresh((StructGodBeast)param);
			}
			base.execute(param);
		}
	}
}
