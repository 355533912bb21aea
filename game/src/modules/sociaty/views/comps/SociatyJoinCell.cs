/*
 * Shows one guild in the join list and sends join or cancel requests for it. _updateUI sets the
 * labels and the two button states, and onTargetClick reads the same guild back from the cell's
 * data.
 */
using UnityEngine;
using System.Collections.Generic;
using teltabex.assistants.ui.comps;
using teltabex.display;
using game.service.data;
using game.modules.sociaty.model;

namespace game.modules.sociaty.views.comps
{
	public class SociatyJoinCell : WListItem
	{
		public UILabel txtName;
		public UILabel txtLeaderName;
		public UILabel txtDesc;
		public UILabel txtMemberCount;
		public UILabel txtPower;
		
		public SociatyJoinWindow myParent;
		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			// A null item hides the cell, so a reused empty slot shows nothing.
			if (objParam == null)
			{
				visible = false;
				return;
			}
			visible = true;
			
			StructGuildInfo dt = objParam as StructGuildInfo;
			
			txtName.text = string.Format("[00ccfc]LV{0} {1}[-](会长：{2})", dt.GuildLevel, dt.GuildName, dt.GuildMasterName);
			txtLeaderName.text = dt.GuildMasterName;
			txtDesc.text = dt.GuildIntro;
			txtMemberCount.text = string.Format("人数{0}/{1}", dt.GuildRoleCounts,dt.GuildRoleCountsMax);
			txtPower.text = "战力:" + dt.GuildFightPower;

			// A full guild hides the join button; the request check below keeps it hidden.
			if (dt.GuildRoleCounts == dt.GuildRoleCountsMax)
			{
				getChildByName("bnJoin").visible = false;
			}
			else
			{
				getChildByName("bnJoin").visible = true;
			}
			
			List<StructUserRequestGuild> guilds = mvcCharge.fetchModel<SociatyModel>().myRequestedSociaties;
			// A pending request for this guild takes priority: bnJoin is turned off and bnJoin1
			// on. Otherwise bnJoin is active only when GuildRoleCounts differs from
			// GuildRoleCountsMax, so 30/30 hides it and 29/30 shows it.
			if (guilds.Find(delegate(StructUserRequestGuild req) {return req.GuildId == dt.GuildId;})!=null)
			{
				getChildObjectByName("bnJoin").SetActive(false);
				getChildObjectByName("bnJoin1").SetActive(true);
			}
			else
			{
				getChildObjectByName("bnJoin").SetActive(dt.GuildRoleCounts != dt.GuildRoleCountsMax);
				getChildObjectByName("bnJoin1").SetActive(false);
			}
		}
		
		private StructGuildInfo getStruct()
		{
			return data as StructGuildInfo;
		}
		
		public override void onTargetClick (DisplayObject objTarget)
		{
			base.onTargetClick (objTarget);
			switch(objTarget.name)
			{
			case "bnJoin":
				// The second argument is true for a join request and false for a cancel.
				mvcCharge.fetchModel<SociatyModel>().requestJoinGuild(getStruct(), true);
				break;
			case "bnCancel":
				mvcCharge.fetchModel<SociatyModel>().requestJoinGuild(getStruct(), false);
				break;
			}
		}
		
	}
}
