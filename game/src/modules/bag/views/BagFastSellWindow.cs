/*
 * Counts ordinary equipment per quality and lets each group be sold with one click. Every allItems
 * notification from BagModel rebuilds four buckets from allEquips, and a sell button sends the
 * matching bucket whole through requestSaleItems.
 */
namespace game.modules.bag.views
{
	using System.Collections.Generic;
	using game.common.utils;
	using game.modules.bag.model;
	using game.modules.bag.model.vo;
	using teltabex.assistants.ui;
	using teltabex.assistants.ui.layers;
	using teltabex.display;
	using teltabex.mvc;


	public class BagFastSellWindow : WWindow
	{
		private Dictionary<int, List<BagItemVO>> m_dicItems;

		public UILabel txtNum1;
		public UILabel txtNum2;
		public UILabel txtNum3;
		public UILabel txtNum4;

		private BagModel m_bagModel;

		public BagFastSellWindow()
		{
		}

		protected override void _addToDisplay()
		{
			TopLayer.Instance.add(this);
		}


		protected override void Start()
		{
			base.Start();

			this.m_bagModel = this.mvcCharge.fetchModel<BagModel>();
			// The model notifies allItems after both full loads and syncs, so the buckets follow
			// every bag change; the binding is removed in dispose.
			this.m_bagModel.addDataBinding(this._refresh, "allItems");			
			this._refresh(null);
		}


		private void _refresh(object objData)
		{
			this.m_dicItems = new Dictionary<int, List<BagItemVO>>();
			this.m_dicItems.Add(1, new List<BagItemVO>());
			this.m_dicItems.Add(2, new List<BagItemVO>());
			this.m_dicItems.Add(3, new List<BagItemVO>());
			this.m_dicItems.Add(4, new List<BagItemVO>());

			foreach (var eq in this.m_bagModel.allEquips)
			{
				// Only non-god equipment of quality below 5 is bucketed; buckets exist for keys 1
				// to 4 only, so a quality of 0 or less has no bucket.
				if (eq.info.ItemQulity < 5 && eq.info.ItemGodFlg == 0)
				{
					this.m_dicItems[eq.info.ItemQulity].Add(eq);
				}
			}
			
			this.txtNum1.text = Utils.getRichColorTextByQuality("白色装备:" + this.m_dicItems[1].Count, 1);
			this.txtNum2.text = Utils.getRichColorTextByQuality("绿色装备:" + this.m_dicItems[2].Count, 2);
			this.txtNum3.text = Utils.getRichColorTextByQuality("蓝色装备:" + this.m_dicItems[3].Count, 3);
			this.txtNum4.text = Utils.getRichColorTextByQuality("紫色装备:" + this.m_dicItems[4].Count, 4);
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			List<BagItemVO> els;
			switch (objTarget.name)
			{
				case "bnSell1":
					els = this.m_dicItems[1];
				break;
				
				case "bnSell2":
					els = this.m_dicItems[2];
				break;
				
				case "bnSell3":
					els = this.m_dicItems[3];
				break;
				
				case "bnSell4":
					els = this.m_dicItems[4];
				break;
				
				
				default:
					return;
			}

			// The whole bucket goes in one message; after a successful sale the model reloads the
			// bag, which rebuilds these buckets.
			if (els.Count > 0)
			{
				this.m_bagModel.requestSaleItems(els);
			}
			else
			{
				PopUpTextManager.getInstance().add("[ff0000]无装备可出售[-]");
			}
		}

		public override void dispose()
		{
			this.m_bagModel.removeDataBinding(this._refresh, "allItems");
			base.dispose();
		}
	}
}
