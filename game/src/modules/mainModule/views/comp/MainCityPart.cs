using teltabex.mvc;

namespace game.modules.mainModule.views.comp
{
	/// <summary>
	/// The main city part of the main screen; it starts folded (hidden) when the kept state
	/// ("mainCity", set by MainModel) is 1.
	/// </summary>
	public class MainCityPart : WComponent
	{
		private static int s_nInitState;

		public static void setInitState(int state)
		{
			s_nInitState = state;
		}

		protected override void Start()
		{
			base.Start();
			visible = s_nInitState != 1;
		}
	}
}
