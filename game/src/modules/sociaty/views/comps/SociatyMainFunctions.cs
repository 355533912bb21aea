/*
 * Routes clicks on the guild main screen's function buttons by the clicked object's name, either
 * to a model request or to an OpenWindowCommand for the matching window.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.display;
using teltabex.commands;
using teltabex.vo;
using game.modules.sociaty.model;
using teltabex.assistants.ui;

namespace game.modules.sociaty.views.comps
{
	public class SociatyMainFunctions : WComponent
	{
		public SociatyModel sociatyModel
		{
			get
			{
				// The model is fetched from mvcCharge on every access rather than cached.
				return mvcCharge.fetchModel<SociatyModel>();
			}
		}
		
		public override void onTargetClick (DisplayObject objTarget)
		{
			base.onTargetClick (objTarget);
			switch(objTarget.name)
			{
			case "bnSignIn":
				this.sociatyModel.requestSignIn();
				break;
			case "bnPart":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyFeastWindow", null));
				break;
			case "bnShop":
				// Opens the shop of type 5, the guild shop.
				this.sendCommand<OpenWindowCommand>(new WindowVO("StoreWindow", 5));
				break;
			case "bnSkill":
				// The skill button shows only a popup message and opens nothing.
				PopUpTextManager.getInstance().add("功能暂未开放");
				break;
			case "bnMembers":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SocietyMemberWindow", null));
				break;
			case "bnRank":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyListView", null));
				break;
			case "bnRequestList":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyRequestListWindow", null));
				break;
			}
		}
	}
}
