using game.modules.battle.model;
using game.service.data;
using teltabex.assistant.manager;
using teltabex.mvc;

namespace game.modules.battle.views.scripts
{
	/// <summary>
	/// The battle loop: a battle is asked for, its result is kept for BattleWindow, and after the
	/// result's wait time (BattleModel.getWaittingTime) the next battle is asked for, with the
	/// target BattleModel holds. Only one wait runs at a time.
	/// </summary>
	public class BattleControl
	{
		private static BattleControl s_instance;

		public static BattleControl Instance
		{
			get
			{
				if (s_instance == null)
					s_instance = new BattleControl();
				return s_instance;
			}
		}

		/// <summary>
		/// The last battle played, and the seconds waited after it.
		/// </summary>
		public MsgFightResult lastResult;
		public uint waitTime;
		private WTimer m_timer;

		private BattleModel _model
		{
			get { return MVCCharge.Instance.fetchModel<BattleModel>(); }
		}

		/// <summary>
		/// Starts the loop: the first battle is asked for after ms.
		/// </summary>
		public void startCheckOnlineReport(int ms)
		{
			_waitThenRequest((uint)ms);
		}

		/// <summary>
		/// The report of the time spent offline (fast-fight report type 0).
		/// </summary>
		public void requestOfflineReport()
		{
			_model.requestFightReport(0);
		}

		public void stopAndRequestNewBattle()
		{
			_stop();
			_requestBattle();
		}

		public void play(MsgFightResult msg)
		{
			lastResult = msg;
			waitTime = _model.getWaittingTime(_model.battleType, msg.FResult == MsgFightResult.FightResult.WIN, msg.Rounds.Count);
			_waitThenRequest(waitTime * 1000);
		}

		private void _waitThenRequest(uint ms)
		{
			_stop();
			m_timer = WTimerManager.Instance.addTimeout(_onWaitEnd, ms, null);
		}

		private void _onWaitEnd(object param)
		{
			m_timer = null;
			_requestBattle();
		}

		/// <summary>
		/// The stage info held back after a boss win is asked for once that battle has been shown.
		/// </summary>
		private void _requestBattle()
		{
			_model.unlockMapInfo();
			_model.requestBattle();
		}

		private void _stop()
		{
			if (m_timer != null)
			{
				m_timer.dispose();
				m_timer = null;
			}
		}
	}
}
