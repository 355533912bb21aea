using System.Collections.Generic;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.roleModule.commands;
using game.modules.roleModule.model;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.roleModule.view
{
	/// <summary>
	/// A slot of the selected role (its worn equip, or an empty slot without info): the best bag
	/// equip for it (bnSwitch wears it there) and bnUnwear to take the worn one off.
	/// </summary>
	public class RoleSwitchEquipWindow : WWindow
	{
		public UILabel txtCurrent;
		public UILabel txtBest;
		public WButton bnSwitch;
		public WButton bnUnwear;

		private BagItemVO m_equip;
		private BagItemVO m_best;

		public override void show(object param = null)
		{
			base.show(param);
			m_equip = (BagItemVO)param;
			BagModel bag = mvcCharge.fetchModel<BagModel>();
			RoleModel model = mvcCharge.fetchModel<RoleModel>();
			bag.postionForEquip = m_equip.position;
			List<BagItemVO> candidates = bag.getEquipsByBodyType(model.currentSelectedRole.Profession, m_equip.position, true);
			m_best = candidates.Count > 0 ? candidates[0] : null;
			txtCurrent.text = m_equip.info == null ? string.Empty : m_equip.cdata.name + " 战力:" + m_equip.info.ItemFightPower;
			txtBest.text = m_best == null ? string.Empty : m_best.cdata.name + " 战力:" + m_best.info.ItemFightPower;
			bnSwitch.visible = m_best != null;
			bnUnwear.visible = m_equip.info != null;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnSwitch":
					sendCommand<RequestSwitchEquipCommand>(m_best);
					break;
				case "bnUnwear":
					sendCommand<UnwearEquipCommand>(m_equip);
					hide();
					break;
			}
		}
	}
}
