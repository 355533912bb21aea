/*
 * Result of an LJ login callback: a success flag plus the JSON payload that LJLoginResultCommand
 * reads.
 */
namespace game.modules.platform.model.vo
{
	public class LJCallBackVO
	{
		public bool isSuccess;

		public JsonData data;
	}
}
