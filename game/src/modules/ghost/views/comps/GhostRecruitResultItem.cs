/*
 * Shows one recruit result in a list, animating it in with a delay that grows with its list index.
 * Each cell starts hidden and off-screen and records its end position when data arrives. When its
 * turn comes, the avatar pops in above centre while the "come" clip plays. The clip's last frame
 * starts a settle tween and a fly to the saved position. Arrival reveals the seat and the name,
 * plus a glow clip for high quality.
 */
using game.common.utils;
using game.modules.ghost.model.vo;
using UnityEngine;
using teltabex.assistant.manager;
using teltabex.assistants.ui.comps;
using teltabex.display;

namespace game.modules.ghost.views.comps
{
	public class GhostRecruitResultItem : WListItem
	{
		public UISprite avatar;
		public UISprite stars;
		public UILabel txtName;
		public WMovieClip effects;
		public DisplayObject seat;

		private float m_nTx;
		private float m_nTy;

		public GhostRecruitResultItem() : base()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			// Parks the cell far off-screen (x = 99999) so it is not seen at its slot before its
			// turn to animate.
			this.x = 99999;
		}

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);

			// The end point of the fly-in is read here, before _playShow moves the cell to (0,
			// -100), and _onEndCome tweens back to it.
			m_nTx = this.x - 9999;
			m_nTy = this.y;

			this.visible = false;

			if (this.indexOfList == 0)
			{
				_playShow();
			}
			else
			{
				// Each cell after the first waits 800 per list index, so index 3 starts at 2400
				// and results appear one after another.
				WTimerManager.Instance.addTimeout(_startShow, (uint)(800 * this.indexOfList));
			}
		}

		private void _startShow(object para)
		{
			// The timer can fire after the list is torn down, so a disposed cell does nothing.
			if (this.disposed)
				return;

			_playShow();
		}

		private void _playShow()
		{
			this.visible = true;

			game.common.consts.SE.playSE("snd/pet_upgrade");

			GhostRecruitResultVO m = (GhostRecruitResultVO)this.data;
			seat.visible = false;
			stars.gameObject.SetActive(false);
			txtName.gameObject.SetActive(false);

			string strName;
			// Type 1 shows the name alone; any other type adds the count on a second line.
			if (m.type == 1)
				strName = m.name;
			else
				strName = m.name + "\n(数量:" + m.counts + ")";

			txtName.text = Utils.getRichColorTextByQuality(strName, m.quality);
			// Each quality point adds 31 to the star strip's width, so quality 5 gives 155.
			stars.width = m.quality * 31;

			x = 0;
			y = -100;

			TweenScale _tweenScale = avatar.gameObject.AddComponent<TweenScale>();
			_tweenScale.from = new Vector3(0, 0, 1);
			_tweenScale.to = new Vector3(1.3f, 1.3f, 1);
			_tweenScale.duration = 0.3f;

			AnimationCurve curve = new AnimationCurve();
			curve.AddKey(new Keyframe(0, 0));
			curve.AddKey(new Keyframe(0.5f, 1.8f));
			curve.AddKey(new Keyframe(1, 1.3f));
			_tweenScale.animationCurve = curve;

			_tweenScale.PlayForward();

			effects.playClip("come");
			UIWidget widget = effects.GetComponent<UIWidget>();
			widget.width = 819;
			widget.height = 708;

			// When the come clip reaches its last frame, _onEndCome starts the second stage.
			effects.currentClip.addFrameAction(effects.totalFrames, _onEndCome, true);
			effects.currentClip.offsetY = 50;

			UIAtlas _atlas = Resources.Load<UIAtlas>("Atlas/avatar/" + m.avatarAtlas);
			avatar.atlas = _atlas;
			avatar.spriteName = m.avatarSprite;
		}

		private void _onEndCome(object objParam)
		{
			if (this.disposed)
				return;

			// The pop-in tween is removed first, so only one TweenScale drives the avatar.
			Destroy(avatar.gameObject.GetComponent<TweenScale>());

			TweenScale _tweenScale = avatar.gameObject.AddComponent<TweenScale>();
			_tweenScale.from = new Vector3(1.5f, 1.5f, 1.5f);
			_tweenScale.to = new Vector3(1, 1, 1);
			_tweenScale.duration = 0.3f;

			_tweenScale.PlayForward();

			TweenPosition _tweenPosition = this.gameObject.AddComponent<TweenPosition>();
			_tweenPosition.duration = 0.3f;
			_tweenPosition.from = new Vector3(x, y);
			_tweenPosition.to = new Vector3(m_nTx, m_nTy);

			_tweenPosition.SetOnFinished(_onFlyToEnd);
			_tweenPosition.PlayForward();

			stars.gameObject.SetActive(true);
		}

		private void _onFlyToEnd()
		{
			seat.visible = true;
			txtName.gameObject.SetActive(true);

			//稀有的元神，播放光效
			GhostRecruitResultVO m = (GhostRecruitResultVO)this.data;
			if (m.quality > 3)
			{
				UIWidget widget = effects.GetComponent<UIWidget>();
				effects.visible = true;
				if (m.quality == 4)
					effects.playClip("purple");
				else
					effects.playClip("orange");

				effects.x = 0;
				effects.y = 150;
				widget.width = 228;
				widget.height = 268;
			}
		}

	}
}
