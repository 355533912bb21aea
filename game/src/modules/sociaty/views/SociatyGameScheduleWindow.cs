using game.modules.sociaty.model;
using game.modules.sociaty.views.comps;
using game.service.data;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The bracket (5120): SociatyFightTopGroupCell group0..3 for the quarter-finals (FightRound 1),
	/// group4..5 for the semi-finals and group6 for the final, each screen in the place of its
	/// FightGroupId within its round.
	/// </summary>
	public class SociatyGameScheduleWindow : WWindow
	{
		static readonly int[] ROUND_FIRST = { 0, 0, 4, 6 };

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			m_model.addDataBinding(_onDetailInfo, "GuildFightDetailInfo");
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.requestGFDetailInfo();
		}

		private void _onDetailInfo(object objData)
		{
			SociatyFightTopGroupCell[] cells = new SociatyFightTopGroupCell[7];
			for (int i = 0; i < cells.Length; i++)
			{
				cells[i] = getChildComponentByName<SociatyFightTopGroupCell>("group" + i);
				cells[i].groupData = null;
			}
			foreach (StructGuildFightData.StructGuildFightScreen screen in m_model.GuildFightDetailInfo.FightGuildScreens)
			{
				cells[ROUND_FIRST[screen.FightRound] + screen.FightGroupId].groupData = screen;
			}
			foreach (SociatyFightTopGroupCell cell in cells)
			{
				cell.updateUI();
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onDetailInfo, "GuildFightDetailInfo");
			base.dispose();
		}
	}
}
