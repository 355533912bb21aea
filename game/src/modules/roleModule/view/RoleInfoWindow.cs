using game.modules.roleModule.model;
using game.modules.roleModule.model.vo;
using game.service.data;
using teltabex.mvc;

namespace game.modules.roleModule.view
{
	/// <summary>
	/// The details of a role: shown for a RoleListVO or a ghost (StructPetFightFlg), which becomes
	/// the selected role; refreshPetInfo follows the selected role as the roles come in.
	/// </summary>
	public class RoleInfoWindow : WWindow
	{
		public UILabel txtName;
		public UILabel txtLevel;
		public UILabel txtPower;
		public UILabel txtHp;

		public override void show(object param = null)
		{
			base.show(param);
			RoleModel model = mvcCharge.fetchModel<RoleModel>();
			if (param is StructPetFightFlg)
			{
				model.selectRole(((StructPetFightFlg)param).PetId);
			}
			else if (param is RoleListVO)
			{
				model.selectRole(((RoleListVO)param).RoleId);
			}
			refreshPetInfo(model.currentSelectedRole);
			model.requestAllRolesInfo();
		}

		public void refreshPetInfo(object param)
		{
			RoleListVO vo = param as RoleListVO;
			if (vo == null)
			{
				return;
			}
			txtName.text = vo.info.RoleName;
			txtLevel.text = "LV." + vo.info.Level;
			txtPower.text = "战力:" + vo.info.FightPower;
			txtHp.text = vo.info.Hp + string.Empty;
		}
	}
}
