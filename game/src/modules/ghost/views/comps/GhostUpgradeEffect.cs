/*
 * Plays a one-shot upgrade show: a sound, the name, an avatar that pops in and settles, and a
 * "come" clip, then hides itself. The steps chain by timer. After show, 300 later _onEndCome swaps
 * the pop-in tween for a settle tween. 1300 after that, _hideEffect stops the clip and hides the
 * object.
 */
using game.common.consts;
using teltabex.display;
using teltabex.assistant.manager;
using UnityEngine;

namespace game.modules.ghost.views.comps
{
	public class GhostUpgradeEffect : DisplayObject
	{
		public UISprite avatar;
		public UILabel txtName;
		public WMovieClip effects;
		public UISprite stars;
		public UISprite profFlag;

		public GhostUpgradeEffect() : base()
		{
		}

		protected override void Awake()
		{
			base.Awake();
		}

		public void show(string strRoleName)
		{
			SE.playSE("snd/pet_upgrade");
			
			txtName.text = strRoleName;
			this.visible = true;
			// The settle tween left from an earlier show goes first, so only the pop-in drives the scale.
			if (avatar.gameObject.GetComponent<TweenScale>() != null)
				Destroy(avatar.gameObject.GetComponent<TweenScale>());
			TweenScale _tweenScale = avatar.gameObject.AddComponent<TweenScale>();
			_tweenScale.from = new Vector3(0, 0, 1);
			_tweenScale.to = new Vector3(1.3f, 1.3f, 1.3f);
			_tweenScale.duration = 0.3f;

			// The curve peaks at 1.8 halfway and ends at 1.3, so the avatar overshoots before
			// reaching its end size.
			AnimationCurve curve = new AnimationCurve();
			curve.AddKey(new Keyframe(0, 0));
			curve.AddKey(new Keyframe(0.5f, 1.8f));
			curve.AddKey(new Keyframe(1, 1.3f));
			_tweenScale.animationCurve = curve;
			_tweenScale.PlayForward();
			effects.playClip("come");
			effects.visible = true;

			WTimerManager.Instance.addTimeout(_onEndCome, 300);
		}

		private void _onEndCome(object objParam)
		{
			// Timers can fire after disposal, so both callbacks return early in that case.
			if (this.disposed)
				return;

			// Removing the pop-in tween keeps it from fighting the settle tween that follows.
			Destroy(avatar.gameObject.GetComponent<TweenScale>());
			
			TweenScale _tweenScale = avatar.gameObject.AddComponent<TweenScale>();
			_tweenScale.from = new Vector3(1.5f, 1.5f, 1.5f);
			_tweenScale.to = new Vector3(1, 1, 1);
			_tweenScale.duration = 0.3f;

			_tweenScale.PlayForward();

			WTimerManager.Instance.addTimeout(_hideEffect, 1300);
		}

		private void _hideEffect(object para)
		{
			if (this.disposed)
				return;

			effects.stop();
			this.visible = false;
		}
	}
}
