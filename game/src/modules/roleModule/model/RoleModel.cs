using System.Collections.Generic;
using game.common.model;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.config.models;
using game.modules.mainModule.model;
using game.modules.roleModule.commands;
using game.modules.roleModule.model.vo;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistants.ui;

namespace game.modules.roleModule.model
{
	/// <summary>
	/// The player's roles (the role and its ghosts) with their worn equips, the role's skills, and
	/// the requests that change them: wear, take off, resolve or rebirth a ghost.
	/// </summary>
	public class RoleModel : BradaVikModel
	{
		/// <summary>
		/// Equip slots 1 to 10; 7 and 9 are the second ring and bracelet slots.
		/// </summary>
		public const int EQUIP_POSITIONS = 10;

		/// <summary>
		/// The role first, then its ghosts.
		/// </summary>
		public List<RoleListVO> allRoles = new List<RoleListVO>();
		/// <summary>
		/// The role whose equips the role windows work on; the role itself until another is picked.
		/// </summary>
		public RoleListVO currentSelectedRole;
		/// <summary>
		/// True while the bag holds an equip better than one the role wears (or for an empty slot).
		/// </summary>
		public bool hasBetterEquips;
		public MsgGetSkillsResult skillsInfo;

		private MainModel m_mainModel;
		private int m_selectedId;

		public RoleModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			addSocketCallBack(SocketCommands.ROLE_INFO, _onRolesInfo);
			addSocketCallBack(SocketCommands.UNDRESS_EQUIP, _onUnwearEquip);
			addSocketCallBack(SocketCommands.SKILLS_INFO, _onSkillsInfo);
			addSocketCallBack(SocketCommands.GHOST_RESOLVE, _onGhostResolved);
			addSocketCallBack(SocketCommands.GHOST_REBORN, _onGhostReborn);
		}

		public void requestAllRolesInfo()
		{
			MsgGetRolesInfoData msg = new MsgGetRolesInfoData();
			msg.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.ROLE_INFO, msg);
		}

		/// <summary>
		/// Rebuilds the roles; the picked role stays selected, the role itself when none is.
		/// </summary>
		private void _onRolesInfo(SocketReceivedCommandCell cell)
		{
			MsgGetRolesInfoResult rsp = cell.getData<MsgGetRolesInfoResult>();
			CEquipmentDBModel equipDB = mvcCharge.fetchModel<CEquipmentDBModel>();
			allRoles = new List<RoleListVO>();
			currentSelectedRole = null;
			foreach (MsgGetPetInfoResult info in rsp.RoleInfos)
			{
				RoleListVO vo = new RoleListVO();
				vo.info = info;
				vo.isPet = info.PetId > 0;
				vo.RoleId = vo.isPet ? info.PetId : m_mainModel.roleId;
				// Ghosts wear only the equips any profession may wear.
				vo.Profession = vo.isPet ? 0 : m_mainModel.roleInfo.Profession;
				foreach (SturctItemInfo it in info.EquipmentInfo)
				{
					BagItemVO equip = new BagItemVO();
					equip.info = it;
					equip.cdata = equipDB.getCEquipmentVO(it.ItemTempletId);
					equip.position = it.Position;
					equip.dataType = vo.isPet ? BagItemVO.EquipDataType.PET : BagItemVO.EquipDataType.ROLE;
					vo.equips.Add(equip);
				}
				allRoles.Add(vo);
				if (vo.RoleId == m_selectedId)
				{
					currentSelectedRole = vo;
				}
			}
			if (currentSelectedRole == null && allRoles.Count > 0)
			{
				currentSelectedRole = allRoles[0];
			}
			checkBetterEquips();
			sendCommand<RefreshRoleInfoCommand>(currentSelectedRole);
		}

		/// <summary>
		/// Picks the role of that id (the character id or a pet id); it stays picked when the roles
		/// come in again.
		/// </summary>
		public void selectRole(int roleId)
		{
			m_selectedId = roleId;
			RoleListVO vo = allRoles.Find(r => r.RoleId == roleId);
			if (vo != null)
			{
				currentSelectedRole = vo;
			}
		}

		/// <summary>
		/// The role (not its ghosts) against the bag, slot by slot; before the roles are known
		/// every slot counts as empty.
		/// </summary>
		public void checkBetterEquips()
		{
			BagModel bag = mvcCharge.fetchModel<BagModel>();
			RoleListVO role = allRoles.Count > 0 ? allRoles[0] : null;
			bool better = false;
			for (int pos = 1; pos <= EQUIP_POSITIONS && !better; pos++)
			{
				better = bag.hasBetterEquipThan(role == null ? null : role.getEquip(pos), m_mainModel.roleInfo.Profession, pos);
			}
			hasBetterEquips = better;
			updateBinding("hasBetterEquips");
		}

		/// <summary>
		/// Wears a bag equip on the selected role, at the slot the bag's postionForEquip names.
		/// </summary>
		public void tryUseEquip(BagItemVO equip)
		{
			BagModel bag = mvcCharge.fetchModel<BagModel>();
			if (currentSelectedRole != null && currentSelectedRole.isPet)
			{
				bag.requestUseItem(equip, currentSelectedRole.RoleId);
			}
			else
			{
				bag.requestUseItem(equip);
			}
		}

		/// <summary>
		/// type 1 takes off the role's equip at pos (roleId unused), type 2 the ghost roleId's.
		/// </summary>
		public void requestUnwearEquip(int pos, int type, int roleId)
		{
			MsgUndressEquipData msg = new MsgUndressEquipData();
			msg.CharacterId = m_mainModel.roleId;
			msg.EquipPosition = pos;
			msg.EquipType = type;
			if (type == 2)
			{
				msg.PetId = roleId;
			}
			sendSocket(SocketCommands.UNDRESS_EQUIP, msg);
		}

		/// <summary>
		/// The equip went back into the bag (the bag's own push); the roles are asked again.
		/// </summary>
		private void _onUnwearEquip(SocketReceivedCommandCell cell)
		{
			MsgUndressEquipResult rsp = cell.getData<MsgUndressEquipResult>();
			if (rsp.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + rsp.ResultMsg + "[-]");
				return;
			}
			requestAllRolesInfo();
		}

		public void requestSkillsInfo()
		{
			MsgGetSkillsData msg = new MsgGetSkillsData();
			msg.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.SKILLS_INFO, msg);
		}

		private void _onSkillsInfo(SocketReceivedCommandCell cell)
		{
			skillsInfo = cell.getData<MsgGetSkillsResult>();
			sendCommand<SkillRefreshCommand>();
		}

		/// <summary>
		/// A ghost with growth is reborn: its growth is given back.
		/// </summary>
		public void requestGhostReborn(StructPetFightFlg info)
		{
			MsgPetRebornData msg = new MsgPetRebornData();
			msg.CharacterId = m_mainModel.roleId;
			msg.PetId = info.PetId;
			sendSocket(SocketCommands.GHOST_REBORN, msg);
		}

		public void requestGhostsResolve(List<int> petIds)
		{
			MsgResolvePetData msg = new MsgResolvePetData();
			msg.CharacterId = m_mainModel.roleId;
			msg.PetList.AddRange(petIds);
			sendSocket(SocketCommands.GHOST_RESOLVE, msg);
		}

		private void _onGhostResolved(SocketReceivedCommandCell cell)
		{
			MsgResolvePetResult rsp = cell.getData<MsgResolvePetResult>();
			if (rsp.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + rsp.ResultMsg + "[-]");
				return;
			}
			PopUpTextManager.getInstance().add("获得魂玉：" + rsp.GetPetSoul);
			requestAllRolesInfo();
		}

		private void _onGhostReborn(SocketReceivedCommandCell cell)
		{
			MsgPetRebornResult rsp = cell.getData<MsgPetRebornResult>();
			if (rsp.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + rsp.ResultMsg + "[-]");
				return;
			}
			requestAllRolesInfo();
		}
	}
}
