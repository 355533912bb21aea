/*
 * Shows recruit results as a list whose items sit at fixed slots: one slot for a single result,
 * ten slots otherwise. show picks the slot table and close-button height, hands _getItemLocation
 * to the list, sets the data, then schedules _showCloseBtn after a delay that grows with the
 * result count.
 */
using game.modules.ghost.model.vo;
using UnityEngine;
using teltabex.assistant.manager;
using teltabex.assistants.ui.comps;
using teltabex.assistants.ui.layers;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.ghost.views
{
	/// <summary>
	/// 幽灵招募结果弹窗
	/// </summary>
	public class GhostRecruitResultWindow : WWindow
	{
		public WDynamicList listGhosts;
		public WButton bnCloseWindow;

		private Vector2[] m_arPos;

		public GhostRecruitResultWindow()
		{
		}

		public override void show(object param = null)
		{
			base.show(param);

			GhostRecruitResultVO[] arrGhostResults = param as GhostRecruitResultVO[];

			if (arrGhostResults.Length == 1)
			{
				m_arPos = new Vector2[1];
				m_arPos[0] = new Vector2(0, -112);
				bnCloseWindow.y = -370;
			}
			else
			{
				m_arPos = new Vector2[10];
				m_arPos[0] = new Vector2(-179, 292);
				m_arPos[1] = new Vector2(0, 292);
				m_arPos[2] = new Vector2(179, 292);
				m_arPos[3] = new Vector2(-261, -58);
				m_arPos[4] = new Vector2(-86, -58);
				m_arPos[5] = new Vector2(86, -58);
				m_arPos[6] = new Vector2(261, -58);
				m_arPos[7] = new Vector2(-179, -420);
				m_arPos[8] = new Vector2(0, -420);
				m_arPos[9] = new Vector2(179, -420);
				bnCloseWindow.y = -600;
			}

			// The slot table must already be built, since _getItemLocation reads m_arPos by item
			// index.
			listGhosts.setArrangeMethod(_getItemLocation);
			listGhosts.setDataSource(arrGhostResults);

			// The delay is 1000 per result, so 3 results give 3000.
			uint waiting = (uint)(arrGhostResults.Length * 1000);
			WTimerManager.Instance.addTimeout(_showCloseBtn, waiting, null);

			if (listGhosts.numItems == 1)
			{
				// A lone result is also enlarged to 1.6 times its size.
				listGhosts.items[0].scaleX = 1.6f;
				listGhosts.items[0].scaleY = 1.6f;
			}
		}

		protected override void _addToDisplay()
		{
			TopLayer.Instance.add(this);
		}

		private void _showCloseBtn(object para)
		{
			// The timeout can fire after the window is disposed, so the button is left untouched
			// then.
			if (!disposed)
				bnCloseWindow.visible = true;
		}

		private Vector2 _getItemLocation(int i)
		{
			// Each slot's x is shifted by 9999; slot 1 yields (9999, 292).
			return new Vector2(m_arPos[i].x + 9999, m_arPos[i].y);
		}
	}
}
