using teltabex.components;
using UnityEngine;

namespace game.common.components
{
	/// <summary>
	/// The icon of an item in its quality frame, with a description line and the strengthened mark.
	/// The cell is a button: its WButton is what a click reports.
	/// </summary>
	public class ItemCell : MonoBehaviour
	{
		public UISprite spQuality;
		public UISprite spIcon;
		public UISprite spStrong;
		public UILabel txtDesc;

		private void Awake()
		{
			this.gameObject.AddComponent<WButton>();
		}

		/// <summary>
		/// Draws the cell's widgets from depth n up, frame first, so they stay above the widgets of
		/// what holds the cell.
		/// </summary>
		public void setBaseStandaloneDepth(int n)
		{
			this.spQuality.depth = n;
			this.spIcon.depth = n + 1;
			this.spStrong.depth = n + 2;
			this.txtDesc.depth = n + 2;
		}

		/// <summary>
		/// A null icon leaves the cell blank.
		/// </summary>
		public void setIcon(string icon)
		{
			this.spIcon.spriteName = icon ?? string.Empty;
		}

		/// <summary>
		/// Quality 0 shows no frame.
		/// </summary>
		public void setQuality(int quality)
		{
			this.spQuality.spriteName = quality > 0 ? "quality" + quality : string.Empty;
		}

		public void setStrongVisible(bool b)
		{
			this.spStrong.gameObject.SetActive(b);
		}

		public void setDescription(string desc)
		{
			this.txtDesc.text = desc;
		}
	}
}
