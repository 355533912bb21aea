using game.modules.mainModule.model;
using game.modules.palaistra.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.palaistra.views
{
	/// <summary>
	/// The arena: the role's rank, tries left and arena points, and its opponents (palaistraCell
	/// rows, whose juedou challenges one).
	/// </summary>
	public class PalaistraWindow : WExclusionaryWindow
	{
		public UILabel txtRank;
		public UILabel txtTimes;
		public UILabel txtPoint;
		public WDynamicList listEnemys;

		private PalaistraModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<PalaistraModel>();
			m_model.addDataBinding(_onPlayerData, "mPlayerData");
			listEnemys.setArrangeMethod(-120, true);
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.requestAthleticInfo();
		}

		private void _onPlayerData(object objData)
		{
			MsgGetAthleticInfoResult data = m_model.mPlayerData;
			txtRank.text = "排名：" + data.AthleticRanking;
			txtTimes.text = data.Surplustimes + string.Empty;
			txtPoint.text = mvcCharge.fetchModel<MainModel>().arenaPoint + string.Empty;
			// The cells find their parts in Start, so new ones get their rows a frame later.
			listEnemys.setDataSource(new object[data.Enemys.Count]);
			_callLater(_fillEnemys);
		}

		private void _fillEnemys(object objParam)
		{
			listEnemys.setDataSource(m_model.mPlayerData.Enemys.ToArray());
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onPlayerData, "mPlayerData");
			base.dispose();
		}
	}
}
