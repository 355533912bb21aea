using game.modules.battle.model;
using game.modules.battle.model.vo;
using game.modules.battle.views.scripts;
using game.service.data;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.battle.views
{
	/// <summary>
	/// The battle as text: the last battle's result and the wait before the next, the next
	/// target, and the world boss state, with buttons to enter the world boss, revive and quit.
	/// </summary>
	public class BattleWindow : WWindow
	{
		public UILabel txtResult;
		public UILabel txtNext;
		public UILabel txtWorldBoss;
		private BattleModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<BattleModel>();
			m_model.addDataBinding(_onWorldBoss, "SyncWorldBossStatus");
		}

		public override void show(object param = null)
		{
			base.show(param);
			refresh();
		}

		public void refresh()
		{
			MsgFightResult msg = BattleControl.Instance.lastResult;
			if (msg != null)
				txtResult.text = (msg.FResult == MsgFightResult.FightResult.WIN ? "战斗胜利" : "战斗失败") + "，共" + msg.Rounds.Count + "回合，" + BattleControl.Instance.waitTime + "秒后开始下一场";
			if (m_model.nextMapTip != null)
				txtNext.text = m_model.nextMapTip;
			else
				txtNext.text = m_model.pveMapVO == null ? string.Empty : "当前关卡:" + m_model.pveMapVO.name;
			_onWorldBoss(null);
		}

		private void _onWorldBoss(object objData)
		{
			txtWorldBoss.text = m_model.getWorldBossIsFighting() ? "世界BOSS战中" : string.Empty;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnWorldBoss":
					StartMapBattleVO vo = new StartMapBattleVO();
					vo.battleType = StartMapBattleVO.TYPE_WroldBoss;
					m_model.requestEnterWorldBoss(vo);
					break;
				case "bnRevive":
					m_model.requestWorldBossRevive();
					break;
				case "bnQuit":
					// Leaving sets the next battle back to a normal stage.
					m_model.WorldBossQuitting = true;
					m_model.requestWorldBossQuit();
					m_model.requestSwitchMap(null);
					refresh();
					break;
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onWorldBoss, "SyncWorldBossStatus");
			base.dispose();
		}
	}
}
