using System.Collections;
using game.modules.bag.model;
using game.modules.digMine.model;
using game.modules.digMine.model.vo;
using game.modules.digMine.views.coms;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.digMine.views
{
	/// <summary>
	/// The mines (DigMineCell), the bombs for the selected mine (DigMineZhanDanCell) and what the last
	/// harvest or bomb brought up (DigMineHarvestItem), with the mining level and the miners at work.
	/// </summary>
	public class DigMineWindow : WExclusionaryWindow
	{
		public UILabel txtMineLevel;
		public UILabel txtMiners;
		public WDynamicList listMines;
		public WDynamicList listBombs;
		public WDynamicList listHarvest;

		private DigMineModel m_digMineModel;

		protected override void Awake()
		{
			base.Awake();
			listMines.setArrangeMethod(-130, true);
			listBombs.setArrangeMethod(110, false);
			listHarvest.setArrangeMethod(110, false);
			listMines.addItemSelectedListener(_onMineSelected);
			m_digMineModel = mvcCharge.fetchModel<DigMineModel>();
			m_digMineModel.addDataBinding(_onMiningInfo, "mStructChaMiningInfo");
			m_digMineModel.addDataBinding(_onHarvest, "harvest");
		}

		public override void show(object param = null)
		{
			base.show(param);
			listHarvest.setDataSource(new object[0]);
			_onMiningInfo(null);
			m_digMineModel.request_MsgGetMineInfoData();
		}

		/// <summary>
		/// Draws the mines again and keeps the selected one selected.
		/// </summary>
		private void _onMiningInfo(object objData)
		{
			int selected = listMines.selectedIndex;
			listMines.setDataSource(m_digMineModel.getMines());
			listMines.selectedIndex = selected < 0 ? 0 : selected;
			txtMineLevel.text = "采矿等级:" + m_digMineModel.mStructChaMiningInfo.MineLevel;
			txtMiners.text = "矿工:" + m_digMineModel.mStructChaMiningInfo.MinersUse + "/" + m_digMineModel.mStructChaMiningInfo.Miners;
		}

		private void _onMineSelected(WListItem item)
		{
			listBombs.setDataSource(m_digMineModel.getBombs(((MineInfoVO)item.data).info.MineId));
		}

		/// <summary>
		/// Shows what was brought up; the bomb counts are drawn again from the bag the server's pushes have
		/// changed, and the bag is fetched again once (each fetch rebuilds it, so two at once would clash).
		/// </summary>
		private void _onHarvest(object objData)
		{
			listHarvest.setDataSource((IList)objData);
			foreach (WListItem item in listBombs.items)
			{
				item.data = item.data;
			}
			mvcCharge.fetchModel<BagModel>().requestBagInfo();
		}

		public override void dispose()
		{
			m_digMineModel.removeDataBinding(_onMiningInfo, "mStructChaMiningInfo");
			m_digMineModel.removeDataBinding(_onHarvest, "harvest");
			base.dispose();
		}
	}
}
