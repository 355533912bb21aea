/*
 * Passes its parameter unchanged to the god monster window's Refresh when that view exists;
 * otherwise only the base command runs.
 */
using game.modules.godMonster.views;
using UnityEngine;

namespace game.modules.godMonster.command
{
	/// <summary>
	/// 刷新神兽栏界面
	/// </summary>
	public class RefreshGodMonsterWindowCommand : teltabex.mvc.WCommand
	{
		public RefreshGodMonsterWindowCommand()
			: base()
		{
		}

		public override void execute(object param)
		{
			if (this.mvcCharge.hasView("GodMonsterWindow"))
			{
				GodMonsterWindow _window = (GodMonsterWindow)this.mvcCharge.fetchView("GodMonsterWindow");
				_window.Refresh(param);
			}
			base.execute(param);
		}
	}
}
