using game.service.data;
using teltabex.mvc;

namespace game.modules.equip.model
{
	/// <summary>
	/// Texts of equip attributes.
	/// </summary>
	public class EquipModel : WModel
	{
		/// <summary>
		/// Attribute names by StructAttribute.Type, from 1.
		/// </summary>
		private static readonly string[] ATTR_NAMES = { "", "物攻", "物防", "魔攻", "魔防", "道术", "命中", "闪避", "暴击", "韧性", "生命", "魔法" };

		public EquipModel()
		{
		}

		/// <summary>
		/// Name and value of a main attribute, e.g. "物攻 10-20", or "生命 300" for a single value.
		/// </summary>
		public string getEquipMainProp(StructAttribute attr)
		{
			string name = ATTR_NAMES[attr.Type];
			if (attr.HaveTwoValue == 1)
			{
				return name + " " + attr.MinValue + "-" + attr.MaxValue;
			}
			return name + " " + attr.MinValue;
		}
	}
}
