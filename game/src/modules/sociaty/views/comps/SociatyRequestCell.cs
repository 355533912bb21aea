/*
 * Fills a join-request row from its StructGuildRequestInfo and answers the request. Both buttons
 * send the same model request with the player's ChaId; they differ only in the operate code.
 */
using game.modules.sociaty.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.display;

namespace game.modules.sociaty.views.comps
{
	/// <summary>
	/// Row of the join requests: the player who asked, accepted (OperateCode 1) or refused (0).
	/// </summary>
	public class SociatyRequestCell : WListItem
	{
		public UILabel txtName;
		public UILabel txtLevel;
		public UILabel txtPower;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			StructGuildRequestInfo info = objParam as StructGuildRequestInfo;
			txtName.text = info.ChaNickName;
			txtLevel.text = "LV" + info.ChaLevel;
			txtPower.text = "战力:" + info.ChaFightPower;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			// Reads the row's data at click time rather than a copy kept from _updateUI.
			StructGuildRequestInfo info = data as StructGuildRequestInfo;
			switch (objTarget.name)
			{
			case "bnAgree":
				mvcCharge.fetchModel<SociatyModel>().request_MsgOperateJoinGuildData(info.ChaId, 1);
				break;
			case "bnRefuse":
				mvcCharge.fetchModel<SociatyModel>().request_MsgOperateJoinGuildData(info.ChaId, 0);
				break;
			}
		}
	}
}
