/*
 * Shows the tower ranking. Each show asks the model for it, and the list fills only when the
 * rankList binding fires. The row arrangement is set once in Awake.
 */
using game.modules.heroTower.model;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.heroTower.views
{
	/// <summary>
	/// The hero tower ranking: HeroTowerListCell rows, highest floor first.
	/// </summary>
	public class HeroTowerRankWindow : WWindow
	{
		public WDynamicList listRank;

		private HeroTowerModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<HeroTowerModel>();
			m_model.addDataBinding(_onRank, "rankList");
			listRank.setArrangeMethod(-100, true);
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.requestTowerRank();
		}

		private void _onRank(object objData)
		{
			// Rows keep the order the model holds them in.
			listRank.setDataSource(m_model.rankList.ToArray());
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onRank, "rankList");
			base.dispose();
		}
	}
}
