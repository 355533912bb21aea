/*
 * Draws one guild member and decides which actions the row offers. The player's own member record
 * is found in the model's member list by role id. The pair of job values, viewer's first, keys
 * dicJobStruct to get the job sprite and the three button flags. Clicks send job change or removal
 * requests for the row's character id.
 */
using game.modules.mainModule.model;
using game.modules.sociaty.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.components;
using teltabex.display;

namespace game.modules.sociaty.views.comps
{
	/// <summary>
	/// Row of the member list: the member and, by the job matrix (dicJobStruct, "{myJob}_{job}"),
	/// the buttons to promote (JobOperate 1), demote (2) or put out the member. None on the
	/// player's own row.
	/// </summary>
	public class SocietyMemberCell : WListItem
	{
		public UILabel txtName;
		public UILabel txtLevel;
		public UILabel txtPower;
		public UILabel txtContribute;
		public UILabel txtOnline;
		public UISprite spJob;
		public WButton bnPromote;
		public WButton bnDemote;
		public WButton bnKick;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			StructGuildMemberInfo info = objParam as StructGuildMemberInfo;
			SociatyModel model = mvcCharge.fetchModel<SociatyModel>();
			int roleId = mvcCharge.fetchModel<MainModel>().roleId;
			StructGuildMemberInfo me = model.MemberResult.Member.Find((m) => { return m.CharacterId == roleId; });
			// A key reads like 1_3 for a viewer with job 1 looking at a member with job 3. Every
			// pair that can occur must be in the table, because a missing key throws.
			SocietyJobStructVO job = model.dicJobStruct[me.GuildJob + "_" + info.GuildJob];

			txtName.text = info.RoleName;
			txtLevel.text = "LV" + info.RoleLevel;
			txtPower.text = "战力:" + info.FightPower;
			txtContribute.text = "贡献:" + info.GuildContribute;
			txtOnline.text = info.OnlineFlg == 1 ? "[00ff00]在线[-]" : "离线";
			spJob.spriteName = job.jobSprite;
			// On the player's own row all three buttons stay hidden, whatever the job table
			// allows.
			bool other = info.CharacterId != roleId;
			bnPromote.visible = other && job.canPromote;
			bnDemote.visible = other && job.canDemote;
			bnKick.visible = other && job.canKick;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			StructGuildMemberInfo info = data as StructGuildMemberInfo;
			SociatyModel model = mvcCharge.fetchModel<SociatyModel>();
			switch (objTarget.name)
			{
			case "bnPromote":
				model.requestSetMemberJob(1, info.CharacterId);
				break;
			case "bnDemote":
				model.requestSetMemberJob(2, info.CharacterId);
				break;
			case "bnKick":
				model.requestRemoveMember(info.CharacterId);
				break;
			}
		}
	}
}
