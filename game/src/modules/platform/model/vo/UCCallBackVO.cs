/*
 * Result of a UC SDK callback: code 0 means success to the UC commands, and data holds the message
 * or the JSON.
 */
namespace game.modules.platform.model.vo
{
	public class UCCallBackVO
	{
		public int code;

		public JsonData data;
	}
}
