/*
 * Shows the bag as a four-column grid in either an equipment mode, filtered by a quality tab, or
 * an item mode chosen by the tabEquip toggle. Bag changes arrive through the model's allItems
 * binding and capacity changes through PackSize. Item refreshes are deferred with _callLater and
 * skipped while the window is hidden. Buttons open the quick-sell and bag-extension windows.
 */
namespace game.modules.bag.views
{
	using game.common.utils;
	using game.modules.bag.model;
	using game.modules.bag.model.vo;
	using UnityEngine;
	using teltabex.assistants.ui;
	using teltabex.assistants.ui.comps;
	using teltabex.display;
	using teltabex.mvc;


	public class BagWindow : WExclusionaryWindow
	{

		private BagModel m_bagmodel;
		public WDynamicList listItems;
		public UIToggle toggTypes;
		public WList listQualities;
		public UILabel txtSize;
		public DisplayObject equipFuncs;

		public DisplayObject txtItemsTip;

		protected override void Start()
		{
			base.Start();
			this.toggTypes = this.getChildComponentByName<UIToggle>("tabEquip");
			EventDelegate.Add(this.toggTypes.onChange, this.onTypeChanged);

			this.m_bagmodel = this.mvcCharge.fetchModel<BagModel>();

			this.listItems.setArrangeMethod(this._arrangeItems);

			this.m_bagmodel.addDataBinding(this._onBagData, "allItems");

			// Shows only the capacity until a refresh writes the count/capacity form.
			this.txtSize.text = this.m_bagmodel.PackSize + string.Empty;
			// The quality tabs that the prefab held: all, then qualities 1 to 5.
			this.listQualities.setDataSource(new int[] { 0, 1, 2, 3, 4, 5 });
			this.listQualities.selectedIndex = 0;
			// The tab index doubles as the quality filter, since the data source is 0 to 5; index
			// 0 lists all equipment.
			this.listQualities.addItemSelectedListener(this._onQualitySelected);
			this.m_bagmodel.addDataBinding(this._onSizeChanged, "PackSize");
		}
		private void _onSizeChanged(object objData)
		{
			this.txtSize.text = this.m_bagmodel.allEquips.Count + "/" + this.m_bagmodel.PackSize + string.Empty;
		}
		private void _onQualitySelected(WListItem it)
		{
			this.listItems.setDataSource(this.m_bagmodel.getEquipsForBag(it.index).ToArray());
		}
		private void _onBagData(object objData)
		{
			// Skipped while hidden or before the list exists.
			if (this.listItems == null || !this.visible)
			{
				return;
			}
			// Deferred, so several notifications in one frame can be handled by a later refresh
			// instead of rebuilding at once.
			this._callLater(this._refreshItems);
		}

		public void onTypeChanged()
		{
			this._callLater(this._refreshItems);
		}

		private void _refreshItems(object objParam)
		{
			if (this.toggTypes.value)
			{
				this.txtItemsTip.visible = false;
				this.equipFuncs.visible = true;
				// The list is filled here only on the first tab; any other selection is reset to
				// the first tab instead.
				if (this.listQualities.selectedIndex == 0)
				{
					this.listItems.setDataSource(this.m_bagmodel.getEquipsForBag(0).ToArray());
				}
				else
				{
					this.listQualities.selectedIndex = 0;
				}
				this.txtSize.text = this.m_bagmodel.allEquips.Count + "/" + this.m_bagmodel.PackSize + string.Empty;
			}
			else
			{
				this.equipFuncs.visible = false;
				this.txtItemsTip.visible = true;
				// The size label still counts equipment only, matching checkBagFull, even in item
				// mode.
				this.listItems.setDataSource(this.m_bagmodel.allItems.ToArray());
				this.txtSize.text = this.m_bagmodel.allEquips.Count + "/" + this.m_bagmodel.PackSize + string.Empty;
			}
		}
		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnFastSell":
					this._onFastSellClick();
					break;
				case "bnExtBag":
					this._onExtClick();
					break;
			}
		}

        void _onFastSellClick()
        {
            BagFastSellWindow bagFastSell =(BagFastSellWindow)this.mvcCharge.fetchView("BagFastSellUI");
            bagFastSell.show(null);
        }

		void _onExtClick()
		{
			ExtBagWindow extBag =(ExtBagWindow)this.mvcCharge.fetchView("ExtBagUI");
			extBag.show();
		}

		/// <summary>
		/// Four columns 150 apart and rows 180 apart going down; for example i = 5 gives column 1,
		/// row 1, so x = 150 and y = -180 plus the list offsets.
		/// </summary>
		private Vector2 _arrangeItems(int i)
		{
			Vector2 v;
			v = new Vector2();

			int ty = i / 4;
			int tx = i % 4;
			v.x = tx * 150 + this.listItems.itemOffsetX;
			v.y = -ty * 180 + this.listItems.itemOffsetY;
			return v;
		}

		public override void dispose()
		{
			this.m_bagmodel.removeDataBinding(this._onSizeChanged, "PackSize");
			this.m_bagmodel.removeDataBinding(this._onBagData, "allItems");
			base.dispose();
		}
	}

}
