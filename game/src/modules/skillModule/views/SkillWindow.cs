using game.modules.roleModule.model;
using game.service.data;
using teltabex.mvc;

namespace game.modules.skillModule.views
{
	/// <summary>
	/// The role's skills 1 to 4 with their levels. A skill not yet open shows nothing.
	/// </summary>
	public class SkillWindow : WExclusionaryWindow
	{
		public UILabel txtSkill1, txtSkill2, txtSkill3, txtSkill4;

		public override void show(object param = null)
		{
			base.show(param);
			refreshInfo();
			mvcCharge.fetchModel<RoleModel>().requestSkillsInfo();
		}

		public void refreshInfo()
		{
			MsgGetSkillsResult skills = mvcCharge.fetchModel<RoleModel>().skillsInfo;
			for (int i = 1; i <= 4; i++)
			{
				StructSkillInfo skill = skills == null ? null : skills.Skills.Find(s => s.SkillId == i);
				getChildComponentByName<UILabel>("txtSkill" + i).text = skill == null ? string.Empty : "LV." + skill.SkillLevel;
			}
		}
	}
}
