/*
 * String ids of the supported platforms, compared by value against PlatformModel's current
 * platform.
 */
namespace game.modules.platform.consts
{
	public class Platform
	{
		public const string DEV = "dev";
		
		public const string UC = "uc";
		
		public const string LJ = "lj";
		
		public const string P360 = "p360";
		
		public Platform()
		{
		}
	}
}
