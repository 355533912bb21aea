/*
 * Pages through joinable guilds, or shows a search result in the same list. Bindings are added on
 * every show and removed on hide and dispose, so the window reacts only while open. The current
 * page follows the server's GuildPageIndex. The prev, next and search buttons ask the model for
 * data.
 */
using game.modules.sociaty.model;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guilds to join, by page of four (SociatyJoinCell rows), or the one found by id.
	/// Bound only while shown: every join cell holds a (never shown) window of this class as
	/// myParent.
	/// </summary>
	public class SociatyJoinWindow : WWindow
	{
		public WDynamicList list;
		public UIInput inputSearch;
		public UILabel txtPage;

		private SociatyModel m_model;
		private int m_page = 1;

		public override void show(object param = null)
		{
			base.show(param);
			m_model = mvcCharge.fetchModel<SociatyModel>();
			list.setArrangeMethod(-120, true);
			m_model.addDataBinding(_onGuildList, "GuildList");
			m_model.addDataBinding(_onSearch, "SearchGuildList");
			m_model.requestGuildList(m_page);
		}

		public override void hide()
		{
			_unbind();
			base.hide();
		}

		private void _onGuildList(object objData)
		{
			// Takes the page from the reply rather than the request, so bnPrev and bnNext step
			// from the page the reply names.
			m_page = m_model.GuildList.GuildPageIndex;
			txtPage.text = m_page + string.Empty;
			list.setDataSource(m_model.GuildList.GuildInfo.ToArray());
		}

		private void _onSearch(object objData)
		{
			list.setDataSource(m_model.SearchGuildList.GuildInfo.ToArray());
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
			case "bnPrev":
				// Page 1 is the floor. There is no upper bound, so bnNext always sends a request.
				if (m_page > 1)
				{
					m_model.requestGuildList(m_page - 1);
				}
				break;
			case "bnNext":
				m_model.requestGuildList(m_page + 1);
				break;
			case "bnSearch":
				int id;
				// Search text that is not an integer, empty text included, reloads the current
				// page instead.
				if (int.TryParse(inputSearch.value.Trim(), out id))
				{
					m_model.requestSearchGuild(id);
				}
				else
				{
					m_model.requestGuildList(m_page);
				}
				break;
			}
		}

		private void _unbind()
		{
			if (m_model != null)
			{
				m_model.removeDataBinding(_onGuildList, "GuildList");
				m_model.removeDataBinding(_onSearch, "SearchGuildList");
			}
		}

		public override void dispose()
		{
			_unbind();
			base.dispose();
		}
	}
}
