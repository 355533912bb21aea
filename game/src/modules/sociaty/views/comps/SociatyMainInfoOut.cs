/*
 * Handles two button clicks, opening the guild join window or the guild create window according to
 * the clicked object's name.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.display;
using teltabex.commands;
using teltabex.vo;

namespace game.modules.sociaty.views.comps
{
	public class SociatyMainInfoOut : WComponent
	{
		public override void onTargetClick (teltabex.display.DisplayObject objTarget)
		{
			base.onTargetClick (objTarget);
			switch(objTarget.name)
			{
			case "bnJoinSocity":
				this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyJoinWindow", null));
				break;
			case "bnCreateSocity":
				this.sendCommand<OpenWindowCommand>(new WindowVO("CreateSociatyWindow", null));
				break;
			}
		}
	}
}
