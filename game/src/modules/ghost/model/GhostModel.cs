using System.Collections.Generic;
using game.common.model;
using game.common.utils;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.ghost.model.vo;
using game.modules.mainModule.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistant.manager;
using teltabex.assistants.ui;
using teltabex.commands;
using teltabex.vo;

namespace game.modules.ghost.model
{
	/// <summary>
	/// The role's ghosts (703), recruiting them (704) and their upgrade (707). The list is asked again
	/// after a resolve (705) or reborn (708), which RoleModel sends. "canExtractGhost" tells the bottom
	/// bar that the free recruit is due.
	/// </summary>
	public class GhostModel : BradaVikModel
	{
		/// <summary>
		/// Seconds from one free recruit to the next.
		/// </summary>
		public const int FREE_EXTRACT_CD = 86400;
		/// <summary>
		/// The item that, with pet soul, pays an upgrade.
		/// </summary>
		public const int UPGRADE_STONE = 500060;

		public bool canExtractGhost;
		public List<StructPetFightFlg> ghosts = new List<StructPetFightFlg>();
		/// <summary>
		/// The ghost of the last upgrade reply; bound as "upgradedGhost".
		/// </summary>
		public StructPetFightFlg upgradedGhost;

		private MainModel m_mainModel;
		private WTimer m_freeTimer;

		public GhostModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			addSocketCallBack(SocketCommands.GET_GHOSTS_LIST, _onGhostList);
			addSocketCallBack(SocketCommands.GHOST_EXTRACT, _onExtract);
			addSocketCallBack(SocketCommands.GHOST_CYUP_DATA, _onUpgrade);
			addSocketCallBack(SocketCommands.GHOST_RESOLVE, _onGhostsChanged);
			addSocketCallBack(SocketCommands.GHOST_REBORN, _onGhostsChanged);
			m_mainModel.addDataBinding(_checkFreeExtract, "lastFreeExtractGhostTime");
			requestGhostList();
		}

		public void requestGhostList()
		{
			MsgQueryPetFightFlgData data = new MsgQueryPetFightFlgData();
			data.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.GET_GHOSTS_LIST, data);
		}

		private void _onGhostList(SocketReceivedCommandCell cell)
		{
			MsgQueryPetFightFlgResult msg = cell.getData<MsgQueryPetFightFlgResult>();
			ghosts = msg.PetFightFlgs;
			updateBinding("ghosts");
			_checkFreeExtract(null);
		}

		private void _onGhostsChanged(SocketReceivedCommandCell cell)
		{
			requestGhostList();
		}

		/// <summary>
		/// Recruits once (lotteryType 1) or ten times (2), with the free recruit (expendType 1) or for
		/// yuanbao (2).
		/// </summary>
		public void requestExtract(int lotteryType, int expendType)
		{
			MsgPetExtractData data = new MsgPetExtractData();
			data.CharacterId = m_mainModel.roleId;
			data.LotteryType = lotteryType;
			data.ExpendType = expendType;
			sendSocket(SocketCommands.GHOST_EXTRACT, data);
		}

		private void _onExtract(SocketReceivedCommandCell cell)
		{
			MsgPetExtractResult msg = cell.getData<MsgPetExtractResult>();
			if (msg.Result != "TRUE")
			{
				PopUpTextManager.getInstance().add("[FF0000]" + msg.ResultMsg + "[-]");
				return;
			}
			GhostRecruitResultVO[] results = new GhostRecruitResultVO[msg.LootInfo.Count];
			for (int i = 0; i < results.Length; i++)
			{
				results[i] = _toResultVO(msg.LootInfo[i]);
			}
			m_mainModel.petExtractTimes = msg.PetExtractTimes;
			m_mainModel.lastFreeExtractGhostTime = msg.PetExtractFreeTime;
			sendCommand<OpenWindowCommand>(new WindowVO("GhostRecruitResultWindow", results));
			requestGhostList();
		}

		/// <summary>
		/// A loot with PetTempletId is a ghost, else ItemCount of the item ItemId.
		/// </summary>
		private GhostRecruitResultVO _toResultVO(StructLootInfo loot)
		{
			GhostRecruitResultVO vo = new GhostRecruitResultVO();
			if (loot.PetTempletId > 0)
			{
				CPetTemplateVO pet = mvcCharge.fetchModel<CPetTemplateDBModel>().getCPetTemplateVO(loot.PetTempletId);
				vo.type = 1;
				vo.name = pet.name;
				vo.counts = 1;
				vo.quality = pet.quality;
				vo.avatarAtlas = "pet";
				vo.avatarSprite = pet.icon;
			}
			else
			{
				CEquipmentVO item = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(loot.ItemId);
				vo.type = 2;
				vo.name = item.name;
				vo.counts = loot.ItemCount;
				vo.quality = loot.ItemQuality;
				vo.avatarAtlas = "item";
				vo.avatarSprite = item.icon;
			}
			return vo;
		}

		/// <summary>
		/// Due when FREE_EXTRACT_CD has passed since the last free recruit; a timer tells when it is
		/// due next.
		/// </summary>
		private void _checkFreeExtract(object objData)
		{
			int left = FREE_EXTRACT_CD - (ServerTime.getServerTime() - m_mainModel.lastFreeExtractGhostTime);
			canExtractGhost = left <= 0;
			updateBinding("canExtractGhost");
			if (m_freeTimer != null)
				m_freeTimer.dispose();
			m_freeTimer = left > 0 ? WTimerManager.Instance.addTimeout(_checkFreeExtract, (uint)left * 1000) : null;
		}

		/// <summary>
		/// What raising the ghost one CyLevel costs: pet soul, then upgrade stones, each the rise of
		/// what its CPetCy row gives back at reborn (templateId * 100 + CyLevel); null at the top level.
		/// </summary>
		public GhostUpgradeCostItemVO[] getUpgradeCosts(StructPetFightFlg info)
		{
			CPetCyDBModel cyDb = mvcCharge.fetchModel<CPetCyDBModel>();
			CPetCyVO next = cyDb.getCPetCyVO(info.PetTemletId * 100 + info.CyLevel + 1);
			if (next == null)
				return null;
			CPetCyVO cur = cyDb.getCPetCyVO(info.PetTemletId * 100 + info.CyLevel);

			GhostUpgradeCostItemVO soul = new GhostUpgradeCostItemVO();
			soul.name = "魂玉";
			soul.quality = 4;
			soul.icon = "petSoul";
			soul.countsOwn = m_mainModel.petSoul;
			soul.countsNeed = next.resolveBackFragment - (cur == null ? 0 : cur.resolveBackFragment);

			GhostUpgradeCostItemVO stone = new GhostUpgradeCostItemVO();
			stone.cdata = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(UPGRADE_STONE);
			stone.name = stone.cdata.name;
			stone.quality = stone.cdata.baseQuality;
			stone.icon = stone.cdata.icon;
			stone.countsOwn = mvcCharge.fetchModel<BagModel>().getItemCounts(UPGRADE_STONE);
			stone.countsNeed = next.resolveBackStone - (cur == null ? 0 : cur.resolveBackStone);
			return new GhostUpgradeCostItemVO[] { soul, stone };
		}

		public void requestGhostUpgrade(int petId)
		{
			MsgPetCyUpData data = new MsgPetCyUpData();
			data.CharacterId = m_mainModel.roleId;
			data.PetId = petId;
			sendSocket(SocketCommands.GHOST_CYUP_DATA, data);
		}

		private void _onUpgrade(SocketReceivedCommandCell cell)
		{
			MsgPetCyUpResult msg = cell.getData<MsgPetCyUpResult>();
			if (msg.Result == "TRUE")
			{
				upgradedGhost = msg.PetFightFlg;
				updateBinding("upgradedGhost");
				requestGhostList();
			}
			else
				PopUpTextManager.getInstance().add("[FF0000]" + msg.ResultMsg + "[-]");
		}

		public override void dispose()
		{
			if (m_freeTimer != null)
			{
				m_freeTimer.dispose();
				m_freeTimer = null;
			}
			m_mainModel.removeDataBinding(_checkFreeExtract, "lastFreeExtractGhostTime");
			base.dispose();
		}
	}
}
