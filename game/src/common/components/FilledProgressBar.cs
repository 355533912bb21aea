using UnityEngine;

namespace game.common.components
{
	/// <summary>
	/// A bar filled to a percent (0 to 100), which its label shows.
	/// </summary>
	public class FilledProgressBar : MonoBehaviour
	{
		public UILabel txtPercent;

		private int m_percent;

		public int percent
		{
			get { return this.m_percent; }
			set
			{
				this.m_percent = value;
				this.txtPercent.text = value + "%";
			}
		}
	}
}
