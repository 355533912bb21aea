/*
 * Shows the guild ranking. The binding is added once in Awake, each show requests the ranking, and
 * the list refills when mGuildRankingList changes.
 */
using game.modules.sociaty.model;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guild ranking (5114), SociatyListCell rows.
	/// </summary>
	public class SociatyListView : WWindow
	{
		public WDynamicList list;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			m_model.addDataBinding(_onRanking, "mGuildRankingList");
			list.setArrangeMethod(-100, true);
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.request_MsgGetGuildRankingData();
		}

		private void _onRanking(object objData)
		{
			// Rows keep the order of the model's list.
			list.setDataSource(m_model.mGuildRankingList.ToArray());
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onRanking, "mGuildRankingList");
			base.dispose();
		}
	}
}
