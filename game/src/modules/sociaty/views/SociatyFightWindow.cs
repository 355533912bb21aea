/*
 * Switches between two views of the guild fight. Each show resets to the first view and asks for
 * the detail info, and the first view redraws when that binding fires. The fight button is wired
 * in Awake: it marks the fight as started on the model, swaps to the fighting view and asks for
 * fight info.
 */
using game.modules.sociaty.model;
using game.modules.sociaty.views.comps;
using teltabex.commands;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;
using UnityEngine;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guild fight: the guild's standing (SociatyFightFirstView, from 5120); its bnFight enters
	/// the fight, shown live by SociatyFightingView (pushes of 5121). bnSchedule opens the bracket.
	/// </summary>
	public class SociatyFightWindow : WExclusionaryWindow
	{
		public SociatyFightFirstView firstView;
		public SociatyFightingView fightingView;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			// bnFight has its own click listener and is not handled in onTargetClick.
			addClickListener(firstView.bnFight.gameObject, _onFight);
			m_model.addDataBinding(_onDetailInfo, "GuildFightDetailInfo");
		}

		public override void show(object param = null)
		{
			base.show(param);
			// Reopening the window after a fight has started always goes back to the first view.
			firstView.visible = true;
			fightingView.visible = false;
			m_model.requestGFDetailInfo();
		}

		private void _onDetailInfo(object objData)
		{
			firstView.updateUI();
		}

		private void _onFight(GameObject go)
		{
			m_model.sociatyFightStart = true;
			firstView.visible = false;
			fightingView.visible = true;
			m_model.requestGuildFightInfo();
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnSchedule")
			{
				sendCommand<OpenWindowCommand>(new WindowVO("SociatyGameScheduleWindow", null));
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onDetailInfo, "GuildFightDetailInfo");
			base.dispose();
		}
	}
}
