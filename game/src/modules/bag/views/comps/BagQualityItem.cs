using teltabex.assistants.ui.comps;

namespace game.modules.bag.views.comps
{
	/// <summary>
	/// A tab of the bag's quality filter; its data is the quality, 0 for all.
	/// </summary>
	public class BagQualityItem : WListItem
	{
		private static readonly string[] NAMES = { "全部", "白色", "绿色", "蓝色", "紫色", "橙色" };

		public UILabel txtName;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			this.txtName.text = NAMES[(int)objParam];
		}
	}
}
