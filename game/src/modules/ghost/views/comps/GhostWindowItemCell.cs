/*
 * Shows one owned pet in the ghost list and handles its upgrade, info and sell buttons. Each
 * update looks up the pet template by template id and fills the icon, quality frame, stars, level
 * and name, fight power and profession flag. The fighting marker and the sell button exclude each
 * other. Selling checks a feature gate, then _onResolve picks reborn (CyLevel above 0) or resolve.
 * It asks for confirmation for reborn and for high quality, and _sureResolve sends the request to
 * RoleModel.
 */
using System.Collections.Generic;
using game.common.utils;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.mainModule.model;
using game.modules.roleModule.model;
using game.modules.vip.constants;
using game.service.data;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.components;
using teltabex.display;
using teltabex.vo;

namespace game.modules.ghost.views.comps
{
	public class GhostWindowItemCell : WListItem
	{
		public UISprite icon;
		public UISprite quality;
		public UISprite star;
		public UISprite spFighting;
		public UISprite spType;
		public UILabel txtName;
		public UILabel txtFight;

		public WButton bnSell;
		public UILabel txtSellLabel;

		private StructPetFightFlg info;
		private CPetTemplateVO _petVo;

		public GhostWindowItemCell()
			: base()
		{

		}
		
		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			info = objParam as StructPetFightFlg;
			CPetTemplateDBModel _petDBModel = this.mvcCharge.fetchModel<CPetTemplateDBModel>();
			_petVo = _petDBModel.getCPetTemplateVO(info.PetTemletId);
			icon.spriteName = _petVo.icon;
			quality.spriteName = "iconQuality" + _petVo.quality;
			// Star width grows 31 per quality point, so quality 4 gives 124.
			star.width = 31 * _petVo.quality;
			// Level 20 with CyLevel 2 reads "LV20 name(+2)", with only the name part coloured by
			// quality.
			txtName.text = string.Format("LV{0} {1}", info.Level, Utils.getRichColorTextByQuality(info.CyLevel > 0 ? _petVo.name + "(+" + info.CyLevel +")": _petVo.name, _petVo.quality));
			txtFight.text = "战力："+ info.FightPower;
			// FightFlg 0 means not fighting, so the sell button is offered; any other value hides
			// it.
			if (info.FightFlg == 0)
			{
				spFighting.gameObject.SetActive(false);
				bnSell.visible = true;
			}
			else
			{
				spFighting.gameObject.SetActive(true);
				bnSell.visible = false;
			}

			spType.spriteName = "prof_flag_" + _petVo.profession;
			if (info.CyLevel > 0)
			{
				txtSellLabel.text = "重生";
			}
			else
			{
				txtSellLabel.text = "分解";
			}
		}

		
		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnUpgrade":
					// A positive result is a level the player has not reached and is shown in the
					// warning; zero or less opens the window.
					int _lv = mvcCharge.fetchModel<MainModel>().checkFunctionIsOpen(19);
					if (_lv > 0)
					{
						PopUpTextManager.getInstance().add("[FF2F2F]开放等级："+_lv+"级[-]");
					}
					else
						this.sendCommand<OpenWindowCommand>(new WindowVO("GhostUpgradeWindow", info));
					break;
				case "spIcon":
					this.sendCommand<OpenWindowCommand>(new WindowVO("RoleInfoWindow", info));
					break;
				case "bnSell":
					int _lv2 = mvcCharge.fetchModel<MainModel>().checkFunctionIsOpen(20);
					if (_lv2 > 0)
					{
						PopUpTextManager.getInstance().add("[FF2F2F]开放等级：" + _lv2 + "级[-]");
					}
					else
					{
						_onResolve();
					}

					break;
			}

		}

		private void _onResolve()
		{
			if (info.FightFlg == 1)
			{
				PopUpTextManager.getInstance().add("[FF0000]出战状态下不可以分解！[-]");
				return;
			}

			if (info.CyLevel > 0)
			{
				// Reborn data is keyed by template id × 100 + CyLevel, so template 1005 at CyLevel
				// 3 reads entry 100503.
				int soulId = _petVo.id * 100 + info.CyLevel;
				CPetCyDBModel _soulDb = mvcCharge.fetchModel<CPetCyDBModel>();
				CPetCyVO _soulVo = _soulDb.getCPetCyVO(soulId);
				MsgBox.ask("重生" + Utils.getRichColorTextByQuality(_petVo.name + "(+" + info.CyLevel + ")", _petVo.quality) + "将获得[47e51c]" + _soulVo.resolveBackFragment + "[-]魂玉和[47e51c]" + _soulVo.resolveBackStone + "[-]个升品石", "元神分解", _askBack);
			}
			else if (_petVo.quality > 3)
				MsgBox.ask("分解" + _petVo.quality + "星元神，获得" + _petVo.resolveGetPetSoul + "魂玉", "元神分解", _askBack);
			else
				_sureResolve();
		}

		private void _askBack(int button, object objParams)
		{
			if (button == MsgBox.ASK_OK)
				_sureResolve();
		}

		/// <summary>
		/// Reborn sends the whole record; resolve sends a list holding only this pet's id.
		/// </summary>
		private void _sureResolve()
		{
			if (info.CyLevel > 0)
				mvcCharge.fetchModel<RoleModel>().requestGhostReborn(info);
			else
			{
				List<int> _list = new List<int>();
				_list.Add(info.PetId);
				mvcCharge.fetchModel<RoleModel>().requestGhostsResolve(_list);
			}
		}
	}
}
