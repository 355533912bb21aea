using game.modules.sociaty.model;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guild's feasts (SociatyFeastCell rows) and the buttons opening a feast of type 1, 2 or 3
	/// (bnOpen1..3). A pushed new feast only raises "notice", which refreshes the rows too.
	/// </summary>
	public class SociatyFeastWindow : WWindow
	{
		public WDynamicList list;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			list.setArrangeMethod(-130, true);
			m_model.addDataBinding(_onDinner, "GuildDinnerInfo");
			m_model.addDataBinding(_onDinner, "notice");
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.reuqest_MsgGetGuildDinnerData();
		}

		private void _onDinner(object objData)
		{
			if (m_model.GuildDinnerInfo == null)
			{
				return;
			}
			// The cells find their parts in Start, so new ones get their rows a frame later.
			list.setDataSource(new object[m_model.GuildDinnerInfo.GuildDinner.Count]);
			_callLater(_fillDinner);
		}

		private void _fillDinner(object objParam)
		{
			list.setDataSource(m_model.GuildDinnerInfo.GuildDinner.ToArray());
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
			case "bnOpen1":
				m_model.reuqest_MsgOpenGuildDinnerData(1);
				break;
			case "bnOpen2":
				m_model.reuqest_MsgOpenGuildDinnerData(2);
				break;
			case "bnOpen3":
				m_model.reuqest_MsgOpenGuildDinnerData(3);
				break;
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onDinner, "GuildDinnerInfo");
			m_model.removeDataBinding(_onDinner, "notice");
			base.dispose();
		}
	}
}
