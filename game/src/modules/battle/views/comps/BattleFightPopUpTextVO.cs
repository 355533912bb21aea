using UnityEngine;

namespace game.modules.battle.views.comps
{
	/// <summary>
	/// One floating combat text: where it starts, how far and how long it rises, when it fades,
	/// and its text and colours.
	/// </summary>
	public class BattleFightPopUpTextVO
	{
		public Vector3 selfPosition;
		public float posDuration;
		public Vector2 posOffset;
		public float alphaDuration;
		public float alphaDelay;
		public string Value;
		public int type;
		public bool applyGradient;
		public Color gradientTop;
		public Color gradientBottom;
	}
}
