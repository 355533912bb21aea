namespace game.modules.store.views
{
	using System;
	using System.Collections.Generic;
	using teltabex.assistants.ui.layers;
	using teltabex.display;
	using teltabex.mvc;

	/// <summary>
	/// Asks before a spend. Its "don't ask again" toggle remembers the kind of spend (rememberkey)
	/// for as long as the window lives; a remembered kind is spent at once, without asking.
	/// </summary>
	public class ExpendGoldTipWindow : WWindow
	{
		public class Data
		{
			public Func<string> mContentFun;
			public Action mSureFunl;
			public DataType rememberkey;
		}

		public enum DataType
		{
			Buy_BagGrid,
			Buy_Coin,
			DigMine_JiaSu,
			Ghost_Hunyu,
			Battle_FastFight,
			SOCIATY_BUFF,
		}

		public UILabel txtContent;
		public UIToggle toggRemember;

		private List<DataType> m_remembered = new List<DataType>();

		protected override void _addToDisplay()
		{
			TopLayer.Instance.add(this);
		}

		public override void show(object param = null)
		{
			Data d = (Data)param;
			if (this.m_remembered.Contains(d.rememberkey))
			{
				d.mSureFunl();
				return;
			}
			base.show(param);
			this.txtContent.text = d.mContentFun();
			this.toggRemember.value = false;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			Data d = (Data)this.dataFromShow;
			switch (objTarget.name)
			{
				case "bnOK":
					if (this.toggRemember.value)
					{
						this.m_remembered.Add(d.rememberkey);
					}
					this.hide();
					d.mSureFunl();
					break;
				case "bnCancel":
					this.hide();
					break;
			}
		}
	}
}
