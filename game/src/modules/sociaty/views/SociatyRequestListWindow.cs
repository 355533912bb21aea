/*
 * Lists the players who asked to join, straight from the model. Nothing is requested here. The
 * binding redraws the list whenever requestedJoinMySociatyUsers changes.
 */
using game.modules.sociaty.model;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The players asking to join the guild (pushed by 5115), SociatyRequestCell rows.
	/// </summary>
	public class SociatyRequestListWindow : WWindow
	{
		public WDynamicList list;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			list.setArrangeMethod(-100, true);
			m_model.addDataBinding(_onRequests, "requestedJoinMySociatyUsers");
		}

		public override void show(object param = null)
		{
			base.show(param);
			// Without this call the list would stay empty until the request list next changes.
			_onRequests(null);
		}

		private void _onRequests(object objData)
		{
			list.setDataSource(m_model.requestedJoinMySociatyUsers.ToArray());
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onRequests, "requestedJoinMySociatyUsers");
			base.dispose();
		}
	}
}
