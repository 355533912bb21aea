using System.Collections.Generic;
using game.modules.bag.model.vo;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.assistants.ui.layers;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.equip.view
{
	/// <summary>
	/// Picks up to a number of bag items from a list; OK hands the picked ones to the callback.
	/// </summary>
	public class ItemSelectWindow : WWindow
	{
		public delegate void SelecteItemsCallback(List<BagItemVO> items);

		public WDynamicList listItems;
		public UILabel txtCount;

		private int m_max;
		private List<BagItemVO> m_selected;
		private SelecteItemsCallback m_callback;

		protected override void Awake()
		{
			base.Awake();
			this.listItems.setArrangeMethod(-120, true);
		}

		protected override void _addToDisplay()
		{
			TopLayer.Instance.add(this);
		}

		/// <summary>
		/// Shows the window with all as the list and selected as the picked ones (a copy: the
		/// caller's list changes only through the callback).
		/// </summary>
		public void setData(int max, List<BagItemVO> selected, List<BagItemVO> all, SelecteItemsCallback callback)
		{
			this.m_max = max;
			this.m_selected = new List<BagItemVO>(selected);
			this.m_callback = callback;
			this.show();
			this.listItems.setDataSource(all.ToArray());
			this._refreshCount();
		}

		public bool isSelected(BagItemVO vo)
		{
			return this.m_selected.Contains(vo);
		}

		/// <summary>
		/// Picks or drops vo; a pick past the maximum is refused. Returns whether vo is picked now.
		/// </summary>
		public bool toggle(BagItemVO vo)
		{
			if (this.m_selected.Remove(vo))
			{
				this._refreshCount();
				return false;
			}
			if (this.m_selected.Count >= this.m_max)
			{
				PopUpTextManager.getInstance().add("[ff0000]最多选择" + this.m_max + "个[-]");
				return false;
			}
			this.m_selected.Add(vo);
			this._refreshCount();
			return true;
		}

		private void _refreshCount()
		{
			this.txtCount.text = this.m_selected.Count + "/" + this.m_max;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnOK")
			{
				this.hide();
				this.m_callback(this.m_selected);
			}
		}
	}
}
