/*
 * Shows another player's role. Show takes the role id as an int and asks the model, and the
 * otherRoleInfo binding fills the view when the reply comes. A reply with Result FALSE pops its
 * message and closes the window instead.
 */
using game.modules.config.models;
using game.modules.palaistra.model;
using game.service.data;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.palaistra.views
{
	/// <summary>
	/// Another player's role (shown for its id): level, name, power and the equips it wears.
	/// </summary>
	public class ArenaRoleWindow : WWindow
	{
		public UILabel txtName;
		public UILabel txtPower;
		public UILabel txtEquips;

		private PalaistraModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<PalaistraModel>();
			m_model.addDataBinding(_onRoleInfo, "otherRoleInfo");
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.requestOtherUserInfo((int)param);
		}

		private void _onRoleInfo(object objData)
		{
			MsgGetOtherUserInfoResult info = m_model.otherRoleInfo;
			if (info.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add(info.ResultMsg);
				hide();
				return;
			}
			txtName.text = "LV." + info.RoleInfo.Level + " " + info.RoleInfo.RoleName;
			txtPower.text = "总战力：" + info.RoleInfo.FightPower;
			CEquipmentDBModel equipDB = mvcCharge.fetchModel<CEquipmentDBModel>();
			string equips = string.Empty;
			// Builds one line per worn item, each name taken from the equipment table. With no
			// items the label is left empty.
			foreach (SturctItemInfo it in info.EquipmentInfo)
			{
				equips += equipDB.getCEquipmentVO(it.ItemTempletId).name + "\n";
			}
			txtEquips.text = equips;
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onRoleInfo, "otherRoleInfo");
			base.dispose();
		}
	}
}
