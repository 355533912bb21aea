/*
 * Shows one cost line for an upgrade: a name coloured by quality, owned over needed counts, and an
 * icon with a quality frame. Clicking the item opens a tip window when its data carries cdata.
 */
using game.common.utils;
using game.modules.ghost.model.vo;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.vo;
using UnityEngine;

namespace game.modules.ghost.views.comps
{
	public class GhostUpgradeCostItem : WListItem
	{
		public UILabel txtName;
		public UILabel txtCounts;
		public UISprite icon;
		public UISprite petQuality;
		public UISprite itemQuality;

		public GhostUpgradeCostItem()
			: base()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			// The listener sits on the item's own GameObject, so a click anywhere on it reaches
			// _onClick.
			addClickListener(this.gameObject, _onClick);
		}

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			GhostUpgradeCostItemVO _tp = objParam as GhostUpgradeCostItemVO;
			if (_tp == null)
			{
				this.visible = false;
				return;
			}
			this.visible = true;

			this.txtName.text = Utils.getRichColorTextByQuality(_tp.name, _tp.quality);

			// The count is red when short and green when enough: 4/5 is red, 5/5 is green.
			if (_tp.countsOwn < _tp.countsNeed)
				this.txtCounts.text = "[ff0000]" + Utils.getShortNumber(_tp.countsOwn) + "/" + Utils.getShortNumber(_tp.countsNeed)+ "[-]";
			else
				this.txtCounts.text = "[00ff00]" + Utils.getShortNumber(_tp.countsOwn) + "/" + Utils.getShortNumber(_tp.countsNeed) + "[-]";

			this.icon.spriteName = _tp.icon;
			// Only one frame sprite is set: the pet frame if the prefab has it, else the item
			// frame, each named by quality.
			if (petQuality != null)
			{
				this.petQuality.spriteName = "iconQuality" + _tp.quality;
			}
			else if (itemQuality != null)
			{
				this.itemQuality.spriteName = "quality" + _tp.quality;
			}
		}

		private void _onClick(GameObject go)
		{
			GhostUpgradeCostItemVO _tp = (GhostUpgradeCostItemVO)this.data;
			if (_tp != null && _tp.cdata != null)
			{
				this.sendCommand<OpenWindowCommand>(new WindowVO("ItemTipWindow", _tp.cdata));
			}
		}
	}
}
