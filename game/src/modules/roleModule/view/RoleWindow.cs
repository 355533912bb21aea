/*
 * Shows the role currently selected in RoleModel. Show draws what the model already holds, then
 * asks for all roles' data. Clicks cycle the selection, open other windows by name, or send
 * commands with the role. A click on an equip slot sends that slot's item to ScopeEquipCommand.
 */
using game.modules.bag.model.vo;
using game.modules.roleModule.commands;
using game.modules.roleModule.model;
using game.modules.roleModule.model.vo;
using teltabex.commands;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.roleModule.view
{
	/// <summary>
	/// The selected role (bnNextRole goes through the role and its ghosts) with its equip slots
	/// equip1..equip10: a slot click scopes its equip (or the empty slot) for switching.
	/// </summary>
	public class RoleWindow : WExclusionaryWindow
	{
		public UILabel txtName;
		public UILabel txtLevel;
		public UILabel txtPower;
		public WButton equip1, equip2, equip3, equip4, equip5, equip6, equip7, equip8, equip9, equip10;

		public override void show(object param = null)
		{
			base.show(param);
			RoleModel model = mvcCharge.fetchModel<RoleModel>();
			refreashRole(model.currentSelectedRole);
			model.requestAllRolesInfo();
		}

		/// <summary>
		/// Does nothing for a null role. Each slot label is looked up by the child path
		/// equipN/txtName, with N from 1 to EQUIP_POSITIONS, and is cleared when the slot is empty.
		/// </summary>
		public void refreashRole(RoleListVO vo)
		{
			if (vo == null)
			{
				return;
			}
			txtName.text = vo.info.RoleName;
			txtLevel.text = "LV." + vo.info.Level;
			txtPower.text = "战力:" + vo.info.FightPower;
			for (int pos = 1; pos <= RoleModel.EQUIP_POSITIONS; pos++)
			{
				BagItemVO equip = vo.getEquip(pos);
				getChildComponentByName<UILabel>("equip" + pos + "/txtName").text = equip == null ? string.Empty : equip.cdata.name;
			}
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			RoleModel model = mvcCharge.fetchModel<RoleModel>();
			RoleListVO role = model.currentSelectedRole;
			switch (objTarget.name)
			{
				case "bnNextRole":
					if (model.allRoles.Count > 0)
					{
						// Steps to the next role and wraps to the first. With 3 roles and the
						// current one at index 2, (2+1)%3 picks index 0. A role not in the list
						// gives IndexOf -1, and so also index 0.
						model.selectRole(model.allRoles[(model.allRoles.IndexOf(role) + 1) % model.allRoles.Count].RoleId);
						sendCommand<RefreshRoleInfoCommand>(model.currentSelectedRole);
					}
					break;
				case "bnSkill":
					sendCommand<OpenWindowCommand>(new WindowVO("SkillWindow", null));
					break;
				case "bnInfo":
					sendCommand<OpenWindowCommand>(new WindowVO("RoleInfoWindow", role));
					break;
				case "bnSoul":
					sendCommand<ShowQiangHunCommand>(role);
					break;
				case "bnShenHun":
					sendCommand<ShowShenHunCommand>(role);
					break;
				default:
					if (role != null && objTarget.name.StartsWith("equip"))
					{
						// The slot number is what follows the five letters of the button name, so
						// equip10 gives 10.
						int pos = int.Parse(objTarget.name.Substring(5));
						BagItemVO equip = role.getEquip(pos);
						if (equip == null)
						{
							// An empty slot still gets an item carrying its position and its owner
							// kind (pet or role), so the command always receives both.
							equip = new BagItemVO();
							equip.position = pos;
							equip.dataType = role.isPet ? BagItemVO.EquipDataType.PET : BagItemVO.EquipDataType.ROLE;
						}
						sendCommand<ScopeEquipCommand>(equip);
					}
					break;
			}
		}
	}
}
