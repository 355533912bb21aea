/*
 * Fills the detail view from a pet template given to show. Any other parameter leaves the view
 * untouched after the base show. The icon, profession flag and colored name come from the
 * template.
 */
using game.common.utils;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using teltabex.mvc;

namespace game.modules.ghost.views
{
	/// <summary>
	/// A ghost template (CPetTemplateVO) of the weekly offer: its look, profession and what making
	/// it takes.
	/// </summary>
	public class GhostDetailWindow : WWindow
	{
		public UISprite icon;
		public UISprite prof;
		public UILabel txtName;
		public UILabel txtCompound;

		public override void show(object param = null)
		{
			base.show(param);
			CPetTemplateVO pet = param as CPetTemplateVO;
			if (pet == null)
				return;
			icon.spriteName = pet.icon;
			prof.spriteName = "prof_flag_" + pet.profession;
			txtName.text = Utils.getRichColorTextByQuality(pet.name, pet.quality);
			CEquipmentVO item = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(pet.compoundNeedItem);
			// Reads as name:owned/needed, with the name from the equipment table. For example, 3
			// in the bag of 10 needed gives name:3/10.
			txtCompound.text = item.name + ":" + mvcCharge.fetchModel<BagModel>().getItemCounts(pet.compoundNeedItem) + "/" + pet.compoundNeedCounts;
		}
	}
}
