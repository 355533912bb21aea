/*
 * Lists the role's ghosts from GhostModel. Show draws the cached list at once, and the list is
 * drawn again whenever the model's ghosts change after the request. The buttons send recruit
 * requests or open the shop window by command.
 */
using game.modules.ghost.model;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.ghost.views
{
	/// <summary>
	/// The role's ghosts (GhostWindowItemCell), recruiting once (free when due, else yuanbao) or ten
	/// times, and the way to the soul-jade shop.
	/// </summary>
	public class GhostWindow : WExclusionaryWindow
	{
		public WDynamicList listGhosts;

		private GhostModel m_ghostModel;

		protected override void Awake()
		{
			base.Awake();
			m_ghostModel = mvcCharge.fetchModel<GhostModel>();
			m_ghostModel.addDataBinding(_onGhosts, "ghosts");
		}

		public override void show(object param = null)
		{
			base.show(param);
			_onGhosts(null);
			m_ghostModel.requestGhostList();
		}

		private void _onGhosts(object objData)
		{
			listGhosts.setDataSource(m_ghostModel.ghosts.ToArray());
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			switch (objTarget.name)
			{
				case "bnExtract1":
					// Single recruit sends 1 first, and picks the second argument from
					// canExtractGhost: 1 while it is true, else 2. The ten-fold button always
					// sends 2, 2.
					m_ghostModel.requestExtract(1, m_ghostModel.canExtractGhost ? 1 : 2);
					break;
				case "bnExtract10":
					m_ghostModel.requestExtract(2, 2);
					break;
				case "bnStore":
					sendCommand<OpenWindowCommand>(new WindowVO("GhostStoreWindow", null));
					break;
			}
		}

		public override void dispose()
		{
			m_ghostModel.removeDataBinding(_onGhosts, "ghosts");
			base.dispose();
		}
	}
}
