/*
 * Drives the live guild fight screen from SociatyModel.currentFightInfo. Each data-binding update
 * records the status, the countdown and both guilds' HP, then refreshes the labels. A repeating
 * WTimer counts down the round and the skill cooldowns, and during the fight it steps the attack
 * and hit effects. Per-frame EnterFrame callbacks bob the avatars during preparation and shake
 * them on hits. When the countdown reaches zero in status 3, a result banner scales in, and a
 * chain of timeouts ends in an alert that leads back to the guild windows.
 */
using UnityEngine;
using System.Collections.Generic;
using teltabex.display;
using teltabex.assistants.ui;
using teltabex.components;
using teltabex.commands;
using teltabex.vo;
using teltabex.mvc;
using teltabex.assistant.manager;
using teltabex.assistants.manager;
using teltabex.assistants.ui.comps;
using game.modules.sociaty.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.store.views;
using game.modules.battle.views.comps;
using game.service.data;
using game.common.components;
using game.common.ui;

namespace game.modules.sociaty.views.comps
{
	public class  SociatyFightingView : WComponent
	{
		public UILabel txtFightRound;
		
		public UILabel txtScName1;
		public UILabel txtScName2;
		
		public UILabel txtHp1;
		public UILabel txtHp2;
		
		public UILabel txtFihgtPower1;
		public UILabel txtFihgtPower2;
		
		public UILabel txtCD;
		public UILabel txtStrongLeft;
		public UILabel txtStrongLeftVip;
		public UILabel txtWeakLeft;
		public UILabel txtWeakLeftVip;
		
		public UILabel txtBnStrong;
		public UILabel txtBnWeak;
		
		public UILabel txtStatus;
		public WButton bnAttStrong;
		public WButton bnAttStrongVip;
		public WButton bnAttWeak;
		public WButton bnAttWeakVip;
		
		public WMovieClip myAttackEff;
		public WMovieClip myHitEff;
		public WMovieClip enemyAttackEff;
		public WMovieClip enemyHitEff;
		
		public DisplayObject avatarMe;
		public DisplayObject avatarEnemy;
		
		public FilledProgressBar prgMe;
		public FilledProgressBar prgEnemy;
		
		public UISprite txtFightTip;

		/// <summary>
		/// -1 means no update has stored HP yet, which makes updateUI read the HP straight from the
		/// fight data.
		/// </summary>
		int lastHPForme = -1;
		int lastHPForEnemy = -1;

		override protected void Awake()
		{
			base.Awake();
			// The avatars' positions are saved here as home points; every later move, shake and
			// reset works from them.
			scModel = mvcCharge.fetchModel<SociatyModel>();
			gfdb = mvcCharge.fetchModel <CGuildFightOperationDBModel > ();
			WTimerCallBack callBack = new WTimerCallBack();
			callBack.onRunning = _onTimerUpdate;
			// One callback drives both the countdown and the fight effects, and each fight info
			// update resets the counters it reads.
			m_timer = new WTimer(100, 0, false, callBack);
			scModel.addDataBinding(_onCurretnFightInfo, "currentFightInfo");
			m_locationMe = new Vector2(avatarMe.x,avatarMe.y);
			m_locationEnemy = new Vector2(avatarEnemy.x,avatarEnemy.y);
			_initUI();
		}

		override public void dispose()
		{
			// The per-frame callbacks and the model binding are removed before base.dispose.
			// _hideBuffs and _hideBuffsEnd also return early once disposed is set.
			EnterFrame.Instance.remove(_playHit);
			EnterFrame.Instance.remove(_move);
			scModel.removeDataBinding(_onCurretnFightInfo, "currentFightInfo");
			scModel = null;
			m_timer.dispose();
			if (endMcTimer != null)
			{
				endMcTimer.dispose();
			}
			if (endPopAlertTimer != null)
			{
				endPopAlertTimer.dispose();
			}
			if (startMCTimer != null)
			{
				startMCTimer.dispose();
			}
			base.dispose();
		}

		void _onCurretnFightInfo(object objData)
		{
			
			m_CDTime = scModel.currentFightInfo.GuildFightData.FightRoundTimes;
			// Leaving the fighting status (2) pops the HP change texts. selfMb and enemyMb still
			// hold the members stored by the previous update, because they are replaced only
			// further down.
			if (m_fightStatus == 2 && scModel.currentFightInfo.GuildFightData.FightStatus != m_fightStatus)
			{
				_showHP(selfMb.FightChangeHp, enemyMb.FightChangeHp);
			}
			m_fightStatus = scModel.currentFightInfo.GuildFightData.FightStatus;
			// With timerCountCD at 0, the next tick meets timerCountCD % 10 == 0, so the cooldown
			// and countdown labels refresh at once.
			timerCountCD = 0;
			switch(m_fightStatus)
			{
			case 0:
				txtStatus.text = "双方正在入场";
				break;
			case 1:
				txtStatus.text = "战斗准备";
				_resetPosAvatar();
				EnterFrame.Instance.add(_move);
				break;
			case 2:
				this.getChildComponentByName<UISprite>("txtFightTip2").spriteName = "battle_KaiShiZhanDou";
				getChildByName("txtFightTip2").visible = true;
				TweenScale ts = this.getChildComponentByName <TweenScale > ("txtFightTip2");
				ts.PlayForward();
                // reverseTween runs when the start banner's scale tween finishes; it plays the
                // tween back and hides the banner after a timeout.
                EventDelegate.Add(ts.onFinished, new EventDelegate.Callback(this.reverseTween));

				
				txtStatus.text = "战斗中...";
				EnterFrame.Instance.remove (_move);
				_resetPosAvatar();
				timerCountEffect = 0;
				itmerCountEffPlay = 0;
				break;
			}
			// updateUI runs before lastHPForme and lastHPForEnemy are replaced, so the labels and
			// bars show the HP stored by the previous update. The first update sees -1 and shows
			// the current HP.
			updateUI();
			
            StructGuildFightData.StructGuildFightMember fMemberA = scModel.currentFightInfo.GuildFightData.FightGuild[0];
            StructGuildFightData.StructGuildFightMember fMemberB = scModel.currentFightInfo.GuildFightData.FightGuild[1];
			// The side whose GuildId matches the player's guild becomes self, and the other
			// becomes the enemy. FightGuild must hold at least two entries.
			if (fMemberA.GuildId == scModel.societyInfo.GuildId)
			{
				lastHPForme = fMemberA.FightHp;
				lastHPForEnemy = fMemberB.FightHp;
				selfMb = fMemberA;
				enemyMb = fMemberB;
			}
			else
			{
				lastHPForme = fMemberB.FightHp;
				lastHPForEnemy = fMemberA.FightHp;
				selfMb = fMemberB;
				enemyMb = fMemberA;
			}
			
			
			// The timer stops when the countdown reaches zero, so the next update restarts it.
			if (!m_timer.running)
			{
				m_timer.start();
			}
		}

        private void reverseTween() {
            // It removes itself first, because the reverse play finishes the same tween and would
            // call it again.
            EventDelegate.Remove(UITweener.current.onFinished, new EventDelegate.Callback(this.reverseTween));
            UITweener.current.PlayReverse();
            startMCTimer = WTimerManager.Instance.addTimeout(this._hideBuffs, 1000, null);
        }

        void _hideBuffs(object para)
		{
			if (disposed)
			{
				return;
			}
			getChildByName("txtFightTip2").visible = false;
		}

		void reverseTweenEnd(object para)
		{
			TweenScale ts = this.getChildComponentByName <TweenScale > ("txtFightTip2");
			ts.PlayReverse();
			// endMcTimer is cleared because its timeout has now run.
			endMcTimer = null;
			endPopAlertTimer =  WTimerManager.Instance.addTimeout(_hideBuffsEnd, 1000, null);
		}
		
		void _hideBuffsEnd(object para)
		{
			if (disposed)
			{
				return;
			}
			getChildByName("txtFightTip2").visible = false;
			// Only an ended fight (status 3) requests the detail info and shows the exit alert.
			if (m_fightStatus == 3)
			{
                scModel.requestGFDetailInfo();
				MsgBoxUI ui = MsgBox.alert(finishedString, "温馨提示", _onFinishedDelegate, string.Empty);
				ui.setOKLabel("退出");
			}
		}

		private void _onFinishedDelegate(int button, object objParams)
		{
            this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyWindow", null));
            this.sendCommand<OpenWindowCommand>(new WindowVO("SociatyGameScheduleWindow", null));
		}

		void _onOperationGuildFightResult(object objData)
		{
			this.getChildComponentByName <UILabel > ("txtContent").text = string.Format("[FF0000]敌方攻击 -{0}", 4000);
			
			TweenAlpha ta = this.getChildComponentByName <TweenAlpha > ("txtContent");
			TweenScale ts = this.getChildComponentByName <TweenScale > ("txtContent");
			ta.ResetToBeginning();
			ts.ResetToBeginning();
			ts.PlayForward();
			ta.PlayForward();
		}

		void _onTimerUpdate(object para)
		{
			if (m_fightStatus == 2)
			{
				// During fighting, one effect step runs on every third tick. The first branch
				// tests itmerCountEffPlay % 4, so our attack plays on steps 0, 4, 8 and so on. The
				// other branches test timerCountEffect % 4 on those same ticks: 1 shakes our
				// avatar, 2 plays the enemy attack, and 3 shakes the enemy.
				if (timerCountEffect % 3 == 0)
				{
					if (itmerCountEffPlay % 4 == 0)
					{
						myAttackEff.visible = true;
						myAttackEff.playClip(0);
						_playAtack(1);
					}
					else if (timerCountEffect % 4 == 1)
					{
						timerCountMov = 0;
						// The argument 1 or 2 tells _playHit which avatar to shake. Resetting
						// timerCountMov restarts the shake at its first offset.
						EnterFrame.Instance.add(_playHit, 1);
						myHitEff.visible = true;
						myHitEff.playClip(0);
					}
					else if (timerCountEffect % 4 == 2)
					{
						enemyAttackEff.visible = true;
						enemyAttackEff.playClip(0);
						_playAtack(2);
					}
					else if (timerCountEffect % 4 == 3)
					{
						timerCountMov = 0;
						EnterFrame.Instance.add(_playHit, 2);
						enemyHitEff.visible = true;
						enemyHitEff.playClip(0);
					}
					itmerCountEffPlay ++;
				}
				timerCountEffect ++;
			}
			// This branch runs on every tenth tick, counting the first tick after each update.
			if (timerCountCD % 10 == 0)
			{
				// The cooldowns are stored on the model. onTargetClick reads them again and
				// refuses the free skills while they are above 0.
				scModel.OperStrongCountdown--;
				scModel.OperWeakCountdown--;
				if (scModel.OperStrongCountdown > 0)
				{
					txtBnStrong.text = string.Format("CD:{0}", scModel.OperStrongCountdown);
				}
				else
				{
					txtBnStrong.text = "攻击强化";
				}
				if (scModel.OperWeakCountdown > 0)
				{
					txtBnWeak.text = string.Format("CD:{0}", scModel.OperWeakCountdown);
				}
				else
				{
					txtBnWeak.text = "弱化敌人";
				}
				
				// At zero the timer stops. Only status 3 goes on to show the result; any other
				// status waits for the next update to reload m_CDTime and restart the timer.
				if (m_CDTime == 0)
				{
					m_timer.stop();
					if (m_fightStatus == 3)
					{
						updateUI();
						
                        StructGuildFightData.StructGuildFightMember fMemberA = scModel.currentFightInfo.GuildFightData.FightGuild[0];
                        StructGuildFightData.StructGuildFightMember fMemberB = scModel.currentFightInfo.GuildFightData.FightGuild[1];

                        // self starts as the first entry and switches to the second when that
                        // entry carries the player's GuildId. Only a FightResult of 1 counts as a
                        // win.
                        StructGuildFightData.StructGuildFightMember self = fMemberA;
						if (fMemberB.GuildId == scModel.societyInfo.GuildId)
						{
							self = fMemberB;
							fMemberB = fMemberA;
						}
						
						if (self.FightResult == 1)
						{
							this.getChildComponentByName <UISprite > ("txtFightTip2").spriteName = "battle_ZhanDouShengLi";
							finishedString = "战斗结束，我方获得胜利！";
						}
						else
						{
							this.getChildComponentByName <UISprite > ("txtFightTip2").spriteName = "battle_ZhanDouShiBai";
							finishedString = "战斗结束，我方失败！";
						}
						getChildByName("txtFightTip2").visible = true;
						TweenScale ts = this.getChildComponentByName<TweenScale>("txtFightTip2");
						ts.PlayForward();
						// reverseTweenEnd scales the banner back out after a 500 timeout, and
						// _hideBuffsEnd follows 1000 later.
						endMcTimer = WTimerManager.Instance.addTimeout(reverseTweenEnd, 500, null);
					}
					return;
				}
				// For example, with m_CDTime at 5, the next five passes show 4, 3, 2, 1 and 0, and
				// the sixth pass finds 0 and stops the timer.
				m_CDTime --;
				
				txtCD.text = string.Empty + m_CDTime;
			}
			timerCountCD ++;
		}
		
		void _playHit(object who)
		{
			int offset = 30;
			// A who of 0 keeps the current target and returns when there is none; 1 targets our
			// avatar, and any other value targets the enemy.
			if ((int) who == 0)
			{
				if (m_currentTarget == null)
				{
					return;
				}
			}
			else if ((int) who == 1)
			{
				m_currentTarget =  avatarMe;
				m_currentTargetVector = m_locationMe;
			}
			else
			{
				m_currentTarget = avatarEnemy;
				m_currentTargetVector = m_locationEnemy;
			}
			// The offsets give a damped shake around the home x: step 0 gives -30, 1 gives 24, 2
			// gives -18, 3 gives 12, 4 gives -6 and 5 gives 0.
			switch(timerCountMov)
			{
			case 0:
				offset = - offset;
				break;
			case 1:
				offset -= (int) (offset * 0.2f);
				break;
			case 2:
				offset = - (offset - (int) (offset * 0.4f));
				break;
			case 3:
				offset -= (int) (offset * 0.6f);
				break;
			case 4:
				offset = - (offset - (int) (offset * 0.8f));
				break;
			case 5:
				offset = 0;
				break;
			}
			m_currentTarget.x = m_currentTargetVector.x + offset;
			timerCountMov ++;
			// Reaching 0 clears the target and removes the callback, so each hit lasts six calls.
			if (offset == 0)
			{ 
				m_currentTarget = null;
				EnterFrame.Instance.remove(_playHit);
			}
		}

		void _playAtack(int who)
		{
			TweenPosition ap;
			Vector3 to;
			Vector3 from;
			// Our avatar lunges 50 units right and the enemy lunges 50 units left over 0.1.
			// _onStartRotationEnd then plays the tween back to the home point, and an avatar
			// without a TweenPosition does not move.
			if (who == 1)
			{
				ap = avatarMe.gameObject.GetComponent<TweenPosition>();
				to = m_locationMe;
				from = m_locationMe;
				to.x += 50;
			}
			else
			{
				ap = avatarEnemy.gameObject.GetComponent<TweenPosition>();
				to = m_locationEnemy;
				from = m_locationEnemy;
				to.x -= 50;
			}
			if (ap == null)
			{
				return;
			}
			ap.from = from;
			ap.to = to;
			ap.delay = 0;
			ap.duration = 0.1f;
			ap.method = UITweener.Method.Linear;
			ap.style = UITweener.Style.Once;
			EventDelegate.Add(ap.onFinished, _onStartRotationEnd);
			ap.PlayForward();
		}

		void _onStartRotationEnd()
		{
			UITweener.current.PlayReverse();
		}

		void _move(object para)
		{
			// Both avatars bob 10 units around their home y, one degree per call, with ours 135
			// degrees ahead in phase so the two are out of step.
			angle ++;
			float r = 10;
			float a = (angle + 135) * Mathf.Deg2Rad;
			float y = Mathf.Sin(a) * r;
			avatarMe.y = m_locationMe.y + y;
			a = angle * Mathf.Deg2Rad;
			y = Mathf.Sin(a) * r;
			avatarEnemy.y = m_locationEnemy.y + y;
		}

		void _resetPosAvatar()
		{
			avatarMe.x = m_locationMe.x;
			avatarMe.y = m_locationMe.y;
			avatarEnemy.x = m_locationEnemy.x;
			avatarEnemy.y = m_locationEnemy.y;
		}

		public override void onTargetClick(teltabex.display.DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			
			// Skills are refused once the fight has ended, and in any status other than
			// preparation (1).
			if (m_fightStatus == 3)
			{
				PopUpTextManager.getInstance().add("[FF0000]战斗已经结束了");
				return;
			}
			
			if (m_fightStatus != 1)
			{
				PopUpTextManager.getInstance().add("[FF0000]战斗准备阶段才可以使用");
				return;
			}
			switch(objTarget.name)
			{
			// Operation ids 1 to 4 match the rows read in _initUI. Ids 1 and 3 are the free
			// skills, checked against their model cooldowns here; ids 2 and 4 go through the gold
			// confirmation in _doVipSkill.
			case "bnStrong":
				if (scModel.OperStrongCountdown > 0)
				{
					PopUpTextManager.getInstance().add("[FF0000]技能冷却中");
					return;
				}
				scModel.requestGuildFightOperate(1);
				break;
			case "bnStrongVip":
				_doVipSkill(2);
				break;
			case "bnWeak":
				if (scModel.OperWeakCountdown > 0)
				{
					PopUpTextManager.getInstance().add("[FF0000]技能冷却中");
					return;
				}
				scModel.requestGuildFightOperate(3);
				break;
			case "bnWeakVip":
				_doVipSkill(4);
				break;
			}
		}
		
		/// <summary>
		/// 更新状态显示
		/// </summary>
		internal void updateUI()
		{
			// The round number counts up as FightRounds falls: FightRounds 30 shows round 1/30,
			// and FightRounds 1 shows 30/30.
			txtFightRound.text = "回合" + (31 - scModel.currentFightInfo.GuildFightData.FightRounds) + "/" + 30;
			
            StructGuildFightData.StructGuildFightMember fMemberA = scModel.currentFightInfo.GuildFightData.FightGuild[0];
            StructGuildFightData.StructGuildFightMember fMemberB = scModel.currentFightInfo.GuildFightData.FightGuild[1];

            StructGuildFightData.StructGuildFightMember self;
            StructGuildFightData.StructGuildFightMember another;
			if (fMemberA.GuildId == scModel.societyInfo.GuildId)
			{
				self = fMemberA;
				another = fMemberB;
			}
			else
			{
				self = fMemberB;
				another = fMemberA;
			}
			txtFihgtPower1.text = "战力:" + self.FightAtk;
			txtFihgtPower2.text = "战力:" + another.FightAtk;
			txtScName1.text = self.GuildName;
			txtScName2.text = another.GuildName;
			if (lastHPForme == -1)
			{
				txtHp1.text = "HP:" + self.FightHp;
				txtHp2.text = "HP:" + another.FightHp;
				// The percent uses integer division, so 2500 of 10000 HP gives 25; FightMaxHp must
				// not be 0.
				prgMe.percent =  self.FightHp * 100 / self.FightMaxHp;
				prgEnemy.percent =  another.FightHp * 100 / another.FightMaxHp;
			}
			else
			{
				txtHp1.text = "HP:" + lastHPForme;
				txtHp2.text = "HP:" + lastHPForEnemy;
				prgMe.percent =  lastHPForme * 100 / self.FightMaxHp;
				prgEnemy.percent =  lastHPForEnemy * 100 / another.FightMaxHp;
			}
		}
			
		void _showHP(int dis, int dis2)
		{
			BattleFightPopUpTextVO vo = new BattleFightPopUpTextVO();
			// Our loss rises from x -200 and the enemy's from x 200, each moving 150 upward. Both
			// texts need a SociatyFightingTextManager on the same GameObject.
			vo.selfPosition = new Vector3(-200, 530, 0);
			vo.posDuration = 1.5f;
			vo.posOffset = new Vector2(0, 150);
			vo.alphaDuration = 0.5f;
			vo.alphaDelay = 1f;
			vo.Value = "-" + dis;
			vo.type = 0;
			vo.applyGradient = true;
			vo.gradientTop = new Color(255 / 255f, 44 / 255f,	0 / 255f);
			vo.gradientBottom = new Color(255/ 255f, 233/ 255f,	0 / 255f);
			
			BattleFightPopUpTextVO vo2 = new BattleFightPopUpTextVO();
			vo2.selfPosition = new Vector3(200, 530, 0);
			vo2.posDuration = 1.5f;
			vo2.posOffset = new Vector2(0, 150);
			vo2.alphaDuration = 0.5f;
			vo2.alphaDelay = 1f;
			vo2.Value = "-" + dis2;
			vo2.type = 0;
			vo2.applyGradient = true;
			vo2.gradientTop = new Color(255 / 255f, 44 / 255f,	0 / 255f);
			vo2.gradientBottom = new Color(255/ 255f, 233/ 255f,	0 / 255f);
			
			base.GetComponent<SociatyFightingTextManager>().add(vo);
			base.GetComponent<SociatyFightingTextManager>().add(vo2);
		}

		void _initUI()
		{
			// The four operation rows are read once from Awake, and their effectValue and
			// rewardGuildContribute fill the four skill descriptions.
			CGuildFightOperationVO skillStrong = gfdb.getCGuildFightOperationVO(1);
			CGuildFightOperationVO skillStrongVip = gfdb.getCGuildFightOperationVO(2);
			CGuildFightOperationVO skillWeak = gfdb.getCGuildFightOperationVO(3);
			CGuildFightOperationVO skillWeakVip = gfdb.getCGuildFightOperationVO(4);
			
			txtStrongLeft.text = string.Format("我方攻击: +{0}\n[e5761c]贡献度: +{1}[-]", skillStrong.effectValue, skillStrong.rewardGuildContribute);
			txtStrongLeftVip.text = string.Format("[fece6e]我方攻击: +{0}[-]\n[e5761c]贡献度: +{1}[-]", skillStrongVip.effectValue, skillStrongVip.rewardGuildContribute);
			txtWeakLeft.text = string.Format("敌方攻击: +{0}\n[e5761c]贡献度: +{1}[-]", skillWeak.effectValue, skillWeak.rewardGuildContribute);
			txtWeakLeftVip.text = string.Format("[fece6e]敌方攻击: +{0}[-]\n[e5761c]贡献度: +{1}[-]", skillWeakVip.effectValue, skillWeakVip.rewardGuildContribute);
		}
		
		private void _doVipSkill(int type)
		{
			ExpendGoldTipWindow.Data data = new ExpendGoldTipWindow.Data();
			data.mContentFun = GetContent;
			// A type of 2 confirms into _strong, and any other value confirms into _weak.
			// GetContent supplies the fixed cost text of 20.
			if (type == 2)
			{
				data .mSureFunl  = _strong ;
			}
			else
			{
				data .mSureFunl  = _weak ;
			}
			data.rememberkey = ExpendGoldTipWindow.DataType.SOCIATY_BUFF;
			
			sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", data));
		}
		
		private string GetContent()
		{
			return string.Format("使用该功能将消耗[ff9812]{0}元宝[-]你确定要使用吗？\n", 20);
		}
		
		private void _strong()
		{
			scModel.requestGuildFightOperate(2);
		}
		
		private void _weak()
		{
			scModel.requestGuildFightOperate(4);
		}
		
		private SociatyModel scModel;
		private CGuildFightOperationDBModel gfdb;
		private WTimer m_timer;
		private int m_CDTime;
		private int m_fightStatus;
		private int timerCountCD;
		private int timerCountEffect;
		private int timerCountMov;
		private int itmerCountEffPlay;
		private Vector2 m_locationMe;
		private Vector2 m_locationEnemy;
		private DisplayObject m_currentTarget;
		private Vector2 m_currentTargetVector;
        private StructGuildFightData.StructGuildFightMember selfMb;
        private StructGuildFightData.StructGuildFightMember enemyMb;
		private string finishedString;
		private WTimer endMcTimer;
		private WTimer endPopAlertTimer;
		private WTimer startMCTimer;
		private int angle;
	}
}
