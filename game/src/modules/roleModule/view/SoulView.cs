using game.modules.roleModule.model.vo;
using teltabex.mvc;

namespace game.modules.roleModule.view
{
	/// <summary>
	/// A soul page (QIANG_HUN) of a role: its name and growth level.
	/// </summary>
	public class SoulView : WWindow
	{
		public const int QIANG_HUN = 1;

		public UILabel txtName;
		public UILabel txtCyLevel;

		public void setData(RoleListVO vo)
		{
			txtName.text = vo.info.RoleName;
			txtCyLevel.text = "+" + vo.info.CyLevel;
		}
	}
}
