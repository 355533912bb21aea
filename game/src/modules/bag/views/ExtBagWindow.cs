/*
 * Shows the current bag size and the size after one extension, and asks for confirmation before
 * requesting it. Each extension adds 10 slots up to 200 and costs 100 yuanBao; both limits are
 * checked here before the confirmation window opens, and PackSize changes from the model update
 * the labels.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.commands;
using teltabex.vo;
using teltabex.display;
using teltabex.assistants.ui;
using game.modules.bag.model;
using game.modules.store.views;
using game.modules.mainModule.model;

namespace game.modules.bag.views
{
	public class ExtBagWindow : WWindow
	{
		private BagModel mBagModel;

		public override void show(object param = null)
		{
			base.show(param);
			this.mBagModel = this.mvcCharge.fetchModel<BagModel>();
			Refresh(this.mBagModel.PackSize);

			this.mBagModel.addDataBinding(this.Refresh, "PackSize");
		}

		void Refresh(object param)
		{
			getChildComponentByName<UILabel>("txtCrtSize").text = (this.mBagModel.PackSize).ToString();
			// The next size is capped at 200; for example 195 shows 200 and 120 shows 130.
			getChildComponentByName<UILabel>("txtNextSize").text = (this.mBagModel.PackSize + 10 > 200 ? 200 : this.mBagModel.PackSize + 10).ToString();
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnExt")
			{
				// Both limits are checked locally so no confirmation window opens when an
				// extension cannot go ahead.
				if(mBagModel.PackSize >= 200)
				{
	                PopUpTextManager.getInstance().add("[FF0000]已经到达最大数量[-]");
					return ;
				}
				if(mvcCharge.fetchModel<MainModel>().yuanBao < 100)
				{
	                PopUpTextManager.getInstance().add("[FF0000]元宝不足[-]");
					return ;
				}

				ExpendGoldTipWindow.Data d = new ExpendGoldTipWindow.Data();
				d.mContentFun = () =>
				{
					return "你确定要花费[e5761c]100[-]元宝来\n扩充[e5761c]10[-]个背包格子吗？";
				};
				// The request is sent only if the player confirms in the tip window.
				d.mSureFunl = () =>
				{
					this.mBagModel.request_MsgExtendPackageData();
				};
				d.rememberkey = ExpendGoldTipWindow.DataType.Buy_BagGrid;
				this.sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", d));		
			}
		}

		public override void dispose()
		{
			base.dispose();
			// Unbinds after base cleanup, so Refresh stops receiving PackSize updates only at this
			// point.
			this.mBagModel.removeDataBinding(this.Refresh, "PackSize");
		}
	}
}
