/*
 * Shows one arena ranking entry. _updateUI fills the icon, rank, power and name labels from a
 * StrucRoleAthleticRankingInfo. It then hides the cell, starts an alpha fade and sets a timer that
 * is delayed by the cell's list index. When the timer fires, _doShow makes the cell visible and
 * scales it from 0 to 1.3, and _OnFinish then scales it back to 1. Clicking the icon opens
 * ArenaRoleWindow for the stored role id, and clicking the child named juedou starts an arena
 * battle against this.data if the player has tries left.
 */
using System;
using System.Linq;
using game.modules.battle.consts;
using game.modules.battle.events;

using game.modules.battle.model.vo;
using game.modules.map.commands;
using game.modules.palaistra.model;
using game.modules.task.events;
using game.service;
using game.service.data;
using game.utils;
using bradavik.lib.unison;
using UnityEngine;
using teltabex.assistant.manager;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.display;
using teltabex.utils;
using teltabex.vo;
using ProtoBuf;
namespace game.modules.palaistra.views.comp
{
	public class palaistraCell:WListItem
	{
		private UISprite mIcon;
		private UILabel mPaiming;
		private UILabel mZhanli;
		private UILabel mName;
		/// <summary>
		/// Set from the enemy's Id in _updateUI and passed to ArenaRoleWindow on an icon click; it
		/// stays 0 until data arrives.
		/// </summary>
		private int m_roleID;
		private WTimer m_showTimer;
		
		public palaistraCell():base()
		{
		}

		protected override void Start()
		{
			base.Start();
			// The cell starts hidden; only _doShow makes it visible, after data has arrived.
			this.visible = false;
			mIcon = this.getChildComponentByName<UISprite>("icon");
			mPaiming = this.getChildComponentByName<UILabel>("paiming");
			mZhanli = this.getChildComponentByName<UILabel>("zhandouli");
			mName = this.getChildComponentByName<UILabel>("name");
			addClickListener(mIcon.gameObject,_Click);
			// The icon needs a collider to receive clicks, so one is added with the sprite's width
			// and height and zero depth when the prefab lacks it.
			if(mIcon.GetComponent<BoxCollider>() == null) {
				BoxCollider box = mIcon.gameObject.AddComponent<BoxCollider>();
				box.size = new Vector3(mIcon.width,mIcon.height,0);
			}
			
		}
		
		private void _Click(GameObject obj)
		{
			sendCommand<OpenWindowCommand>(new WindowVO("ArenaRoleWindow",m_roleID));

		}
		
		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			// With null data the base update still runs, but the labels, role id and tweens keep
			// their previous state.
			if(null == objParam)
			{
				return;
			}
			StrucRoleAthleticRankingInfo rankInfo = objParam as StrucRoleAthleticRankingInfo;
			StructRoleSimpleInfo roleInfo = rankInfo.Enemy;
			m_roleID = roleInfo.Id;
			mIcon.spriteName = get_mRoleIcon(roleInfo.Profession,roleInfo.Sex);
			mPaiming.text = "排名："+rankInfo.AthleticRanking;
			mZhanli.text = "总战力："+roleInfo.FightPower;
			mName.text = "LV."+roleInfo.Level+" "+roleInfo.RoleName;
			// Hidden again so the cell stays invisible until the delayed _doShow runs, even though
			// the alpha fade starts right away.
			this.visible = false;

			// DestroyImmediate removes the old tween at once, so the component added next is the
			// only TweenAlpha; Destroy would leave both until the frame ends.
			if(this.GetComponent<TweenAlpha>() != null)
				UnityEngine.Object.DestroyImmediate(this.GetComponent<TweenAlpha>());
			TweenAlpha talpha = this.gameObject.AddComponent<TweenAlpha>();
			talpha.from = 0.0f;
			talpha.to = 1;
			talpha.style = UITweener.Style.Once;
			talpha.animationCurve = AnimationCurve.EaseInOut(0,0,1,1);
			talpha.duration = 0.3f;
			// Any scale tween from an earlier show is removed so that _doShow starts on an object
			// without one.
			if(this.GetComponent<TweenScale>() != null)
			{
				UnityEngine.Object.DestroyImmediate(this.GetComponent<TweenScale>());
			}
			
			// Staggers the entries: index 0 shows at once, and index 3 waits 450.
			uint delay_time = (uint) (this.indexOfList*150);
			// A show still pending from earlier data is dropped, so one scale tween runs.
			if(m_showTimer != null)
				m_showTimer.dispose();
			m_showTimer = WTimerManager.Instance.addTimeout(_doShow,delay_time,null);
		}
		
		private void _doShow(object para)
		{
			// The timer can fire after the cell is disposed, and in that case nothing happens.
			if(this.disposed)return;
			this.visible = true;
			TweenScale tscale = this.gameObject.AddComponent<TweenScale>();
			tscale.from = new Vector3(0,0,0);
			tscale.to = new Vector3(1.3f,1.3f,1.3f);
			tscale.style = UITweener.Style.Once;
			tscale.animationCurve = AnimationCurve.EaseInOut(0,0,1,1);
			tscale.duration = 0.3f;
			// Chains the settle step, so after the growth from 0 to 1.3 ends, _OnFinish shrinks
			// the cell from 1.3 to 1.
			EventDelegate.Add(tscale.onFinished,_OnFinish);
		}
		
		private void _OnFinish()
		{
			// The finished growth tween is removed first so that the shrink tween is the only
			// TweenScale.
			if(this.GetComponent<TweenScale>() != null)
			{
				UnityEngine.Object.DestroyImmediate(this.GetComponent<TweenScale>());
			}
			TweenScale tscale = this.gameObject.AddComponent<TweenScale>();
			tscale.style = UITweener.Style.Once;
			tscale.from = new Vector3(1.3f,1.3f,1.3f);
			tscale.to = new Vector3(1,1,1);
			tscale.style = UITweener.Style.Once;
			tscale.animationCurve = AnimationCurve.EaseInOut(0,0,1,1);
			tscale.duration = 0.3f;
		}
		
		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			// Only the child named juedou starts a battle; other targets get just the base
			// handling.
			if(objTarget.name == "juedou")
			{
				PalaistraModel model = mvcCharge.fetchModel<PalaistraModel>();
				// With zero or fewer remaining tries, a popup text is shown and no command is
				// sent.
				if(model.mPlayerData.Surplustimes<=0)
				{
					PopUpTextManager.getInstance().add("你的战斗次数已用完！");
					return;
				}
				StartMapBattleVO svo = new StartMapBattleVO();
				
				// this.data is the same rank record that was passed to _updateUI, and it must be a
				// StrucRoleAthleticRankingInfo for this cast.
				svo.arenaTarget = (StrucRoleAthleticRankingInfo)this.data;
				
				svo.battleType = StartMapBattleVO.TYPE_ArenaVsBattle;

				this.sendCommand<StartMapBattleCommand>(svo);
			}
		}
		
		/// <summary>
		/// Builds the sprite name from a profession prefix plus a sex suffix, and unknown values
		/// fall back to the case 1 pieces; for example (2,2) gives daoshi_nvs and (7,0) gives
		/// zhanshi_nans.
		/// </summary>
		private string get_mRoleIcon(int mProfession,int mSex)
		{
			string mRoleIcon = string.Empty;
			switch(mProfession)
			{
			case 1:
				mRoleIcon="zhanshi_";
				break;
			case 2:
				mRoleIcon="daoshi_";
				break;
			case 3:
				mRoleIcon="fashi_";
				break;
			default:
				
				mRoleIcon="zhanshi_";
				break;
			}
			
			switch(mSex)
			{
			case 1:
				mRoleIcon+="nans";
				break;
			case 2:
				mRoleIcon+="nvs";
				break;
			default:
				mRoleIcon+="nans";
				break;
			}
			return mRoleIcon;
		}
	}
}
