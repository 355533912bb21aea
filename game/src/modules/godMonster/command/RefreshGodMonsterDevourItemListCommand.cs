using System.Collections.Generic;
using game.modules.bag.model.vo;
using game.modules.godMonster.views.comp;

namespace game.modules.godMonster.command
{
	/// <summary>
	/// Puts the food items chosen in the item selector (a List of BagItemVO) into the devour
	/// window's food slots, one item a slot; the slots left over are emptied.
	/// </summary>
	public class RefreshGodMonsterDevourItemListCommand : teltabex.mvc.WCommand
	{
		public RefreshGodMonsterDevourItemListCommand()
			: base()
		{
		}

		public override void execute(object param)
		{
			if (this.mvcCharge.hasView("GodMonsterDevourWindow"))
			{
				List<BagItemVO> list = (List<BagItemVO>)param;
				GodMonsterDevourCell[] cells = this.mvcCharge.fetchView("GodMonsterDevourWindow").GetComponentsInChildren<GodMonsterDevourCell>(true);
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i].data = i < list.Count ? list[i] : null;
				}
			}
			base.execute(param);
		}
	}
}
