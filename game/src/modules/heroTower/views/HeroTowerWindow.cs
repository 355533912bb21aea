using System.Collections.Generic;
using game.common.vo;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.heroTower.model;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.heroTower.views
{
	/// <summary>
	/// The hero tower: its floors (HeroTowerFloorItem rows, against the role's place in the tower),
	/// the fast fight of the current floor, the reward of the passed floors and the ranking.
	/// </summary>
	public class HeroTowerWindow : WExclusionaryWindow
	{
		public UILabel txtLayer;
		public WDynamicList listFloors;

		private HeroTowerModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<HeroTowerModel>();
			m_model.addDataBinding(_onTowerInfo, "CurrentTowerLayer");
			listFloors.setArrangeMethod(-160, true);
		}

		public override void show(object param = null)
		{
			base.show(param);
			m_model.requestTowerInfo();
		}

		private void _onTowerInfo(object objData)
		{
			txtLayer.text = m_model.CurrentTowerLayer + "层";
			// The rows find their models in Start, so new ones get their floors a frame later.
			listFloors.setDataSource(new object[m_model.MaxTowerLayer]);
			_callLater(_fillFloors);
		}

		private void _fillFloors(object objParam)
		{
			List<ObjectVO> floors = new List<ObjectVO>(mvcCharge.fetchModel<CFightTowerDBModel>().getCollection().Values);
			floors.Sort((a, b) => ((CFightTowerVO)a).id - ((CFightTowerVO)b).id);
			listFloors.setDataSource(floors.ToArray());
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnFastFight":
					m_model.requestTowerFastFight();
					break;
				case "bnGetReward":
					m_model.requestTowerReward();
					break;
				case "bnRank":
					sendCommand<OpenWindowCommand>(new WindowVO("HeroTowerRankWindow", null));
					break;
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onTowerInfo, "CurrentTowerLayer");
			base.dispose();
		}
	}
}
