using System.Collections.Generic;
using game.modules.config.models.dbvo;
using game.modules.digMine.model;
using game.modules.digMine.model.vo;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.digMine.views
{
	/// <summary>
	/// The choices for a mine (MineInfoVO): its three mining times when starting it (type 1), its
	/// bombs when bombing it (type 2). A choice (DigMineTimeItem) sends the request and closes this.
	/// </summary>
	public class DigMineTimeWindow : WWindow
	{
		public WDynamicList listTimes;

		protected override void Awake()
		{
			base.Awake();
			listTimes.setArrangeMethod(-90, true);
		}

		public override void show(object param = null)
		{
			base.show(param);
			MineInfoVO mine = (MineInfoVO)param;
			List<DigMineTimeItemVO> rows = new List<DigMineTimeItemVO>();
			if (mine.type == 2)
			{
				foreach (CMiningBombVO bomb in mvcCharge.fetchModel<DigMineModel>().getBombs(mine.info.MineId))
				{
					DigMineTimeItemVO vo = new DigMineTimeItemVO();
					vo.type = 2;
					vo.bombID = bomb.itemTempletId;
					vo.id = mine.info.MineId;
					vo.info = mine;
					rows.Add(vo);
				}
			}
			else
			{
				int[] durations = { mine.cdata.intervalTime, mine.cdata.intervalTime2, mine.cdata.intervalTime3 };
				for (int i = 0; i < durations.Length; i++)
				{
					DigMineTimeItemVO vo = new DigMineTimeItemVO();
					vo.type = 1;
					vo.id = mine.info.MineId;
					vo.timeType = i + 1;
					vo.duration = durations[i];
					// a piece of the mine's drop for each intervalTime the miner works
					vo.counts = durations[i] / mine.cdata.intervalTime;
					vo.info = mine;
					rows.Add(vo);
				}
			}
			listTimes.setDataSource(rows);
		}
	}
}
