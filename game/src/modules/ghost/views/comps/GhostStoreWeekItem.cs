/*
 * Shows one weekly random pet from the ghost store and opens its detail window on click. The data
 * names a pet id, which is looked up in the pet template table for the icon, the quality-coloured
 * name and the profession flag. The template is kept for the click.
 */
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.common.utils;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.commands;
using teltabex.vo;

namespace game.modules.ghost.views.comps
{
	public class GhostStoreWeekItem : WListItem
	{
		public UISprite icon;
		public UISprite prof;
		public UILabel txtName;

		private CPetTemplateVO m_cpetVO;
		public GhostStoreWeekItem()
			: base()
		{
		}

		protected override void Awake()
		{
			base.Awake();
		}

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			if (objParam == null)
			{
				this.visible = false;
			}
			else
			{
				this.visible = true;
				CPetTemplateDBModel _pDb = this.mvcCharge.fetchModel<CPetTemplateDBModel>();

				CPetShopWeekRandomVO _randomVo = objParam as CPetShopWeekRandomVO;
				CPetTemplateVO _cpetVO = _pDb.getCPetTemplateVO(_randomVo.petId);
				icon.spriteName = _cpetVO.icon;
				txtName.text = Utils.getRichColorTextByQuality(_cpetVO.name, _cpetVO.quality);
				// The profession number picks the flag sprite, so profession 2 gives
				// "prof_flag_2".
				prof.spriteName = "prof_flag_" + _cpetVO.profession;

				m_cpetVO = _cpetVO;
			}
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			// Any click target on the item opens the detail window, using the template from the
			// last update.
			this.sendCommand<OpenWindowCommand>(new WindowVO("GhostDetailWindow", m_cpetVO));
		}
	}
}
