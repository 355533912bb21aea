/*
 * Shows the current guild's details from a MsgGetGuildInfoResult. showInfo copies the message into
 * the labels, keeps it in mdata for the notice window, and reads SociatyModel to show or hide the
 * guild fight hint. Clicks on two buttons open the week task and fight windows.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.display;
using game.service.data;
using game.modules.sociaty.model;
using teltabex.assistants.ui;
using teltabex.vo;
using teltabex.commands;

namespace game.modules.sociaty.views.comps
{
	public class SociatyMainInfo : WComponent
	{
		public UILabel txtNotice;
		public UILabel txtLevel;
		public UILabel txtPower;
		public UILabel txtMembers;
		public UILabel txtName;
		public UILabel txtExp;
		public UILabel txtId;
		public UILabel txtContribute;
		public DisplayObject socFightTip;

		/// <summary>
		/// Holds the last message passed to showInfo. The notice click hands it to
		/// SociatyNoticeWindow, so it stays null until showInfo has run.
		/// </summary>
		private MsgGetGuildInfoResult mdata;
		
		protected override void Start()
		{
			base.Start();
		}

		private void _ClickNotice(GameObject obj)
		{
			this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyNoticeWindow", mdata));
		}

		public void showInfo(MsgGetGuildInfoResult info)
		{
			mdata = info;
			//会长权限及以上才可以编辑
			if (info.MemberJob == 2)
			{
				// Only MemberJob 2 gets the click listener; for other jobs, clicking the notice
				// does nothing.
				addClickListener(txtNotice.gameObject, _ClickNotice);
			}
			txtNotice.text = info.GuildNotice;
			// Appending string.Empty turns the numeric fields into text.
			txtId.text = info.GuildId + string.Empty;
			txtLevel.text = info.GuildLevel + string.Empty;
			txtMembers.text = info.MemberCounts + "/" + info.MemberCountsMax;
			txtPower.text = info.GuildFightPower + string.Empty;
			txtName.text = info.GuildName + string.Empty;
			txtExp.text = info.GuildExp + "/" + info.GuildExpMax;
			txtContribute.text = info.GuildContribute + string.Empty;
			
			SociatyModel model = mvcCharge.fetchModel<SociatyModel>();
			if (model.sociatyFightStart)
			{
				socFightTip.visible = true;
			}
			else
			{
				socFightTip.visible = false;
			}
		}

		public override void onTargetClick (DisplayObject objTarget)
		{
			base.onTargetClick (objTarget);
			switch(objTarget.name)
			{
			case "bnWeekTasks":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyWeekTaskWindow", null));
				break;
			case "bnAttackCity":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyFightWindow", null));
				break;
			}
		}
	}
}
