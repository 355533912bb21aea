/*
 * Drives upgrading one ghost. Show takes the ghost's fight record, and _refresh writes its name
 * and fetches its cost list. The button checks every cost before it asks the server. When the
 * model reports an upgraded ghost with the same PetId, the record is replaced, the view is redrawn
 * and the effect plays with the new name.
 */
using game.common.utils;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.ghost.model;
using game.modules.ghost.model.vo;
using game.modules.ghost.views.comps;
using game.service.data;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.ghost.views
{
	/// <summary>
	/// Raises a ghost (StructPetFightFlg) one CyLevel: its costs (GhostUpgradeCostItem), the upgrade
	/// button, and the effect once the server has done it.
	/// </summary>
	public class GhostUpgradeWindow : WWindow
	{
		public UILabel txtName;
		public WDynamicList listCosts;
		public GhostUpgradeEffect upgradeEffect;

		private GhostModel m_ghostModel;
		private StructPetFightFlg m_info;
		private GhostUpgradeCostItemVO[] m_costs;

		protected override void Awake()
		{
			base.Awake();
			upgradeEffect.visible = false;
			m_ghostModel = mvcCharge.fetchModel<GhostModel>();
			m_ghostModel.addDataBinding(_onUpgraded, "upgradedGhost");
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_info = (StructPetFightFlg)param;
			_refresh();
		}

		private string _getName()
		{
			CPetTemplateVO pet = mvcCharge.fetchModel<CPetTemplateDBModel>().getCPetTemplateVO(m_info.PetTemletId);
			// A CyLevel above zero is added to the name, so level 3 gives name(+3). At zero the
			// plain name is shown. Either way the name is colored by the template quality.
			return Utils.getRichColorTextByQuality(m_info.CyLevel > 0 ? pet.name + "(+" + m_info.CyLevel + ")" : pet.name, pet.quality);
		}

		private void _refresh()
		{
			txtName.text = _getName();
			m_costs = m_ghostModel.getUpgradeCosts(m_info);
			// The list gets an empty array when there are no costs, but m_costs stays null. The
			// button reads that null as the top rank.
			listCosts.setDataSource(m_costs ?? new GhostUpgradeCostItemVO[0]);
		}

		private void _onUpgraded(object objData)
		{
			// Ignores upgrades of other ghosts, and any reply that arrives before a ghost was
			// shown.
			if (m_info == null || m_ghostModel.upgradedGhost.PetId != m_info.PetId)
				return;
			m_info = m_ghostModel.upgradedGhost;
			_refresh();
			upgradeEffect.show(_getName());
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name != "bnUpgrade")
				return;
			if (m_costs == null)
			{
				PopUpTextManager.getInstance().add("[FF0000]已经是最高品阶[-]");
				return;
			}
			foreach (GhostUpgradeCostItemVO cost in m_costs)
			{
				if (cost.countsOwn < cost.countsNeed)
				{
					PopUpTextManager.getInstance().add("[FF0000]" + cost.name + "不足[-]");
					return;
				}
			}
			m_ghostModel.requestGhostUpgrade(m_info.PetId);
		}

		public override void dispose()
		{
			m_ghostModel.removeDataBinding(_onUpgraded, "upgradedGhost");
			base.dispose();
		}
	}
}
