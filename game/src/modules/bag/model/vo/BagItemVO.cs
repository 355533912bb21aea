/*
 * Holds one bag entry: its server record, equipment config, cached main-property text, summed
 * bless value and display origin.
 */
namespace game.modules.bag.model.vo
{
	using game.modules.config.models.dbvo;
	using game.service.data;

	public class BagItemVO
	{
		public enum EquipDataType
		{
			BAG = 0, 
			ROLE = 1, 
			PET = 2,
            OTHER_ROLE = 3,
		}

		public int position;
		public EquipDataType dataType = EquipDataType.BAG;
		public SturctItemInfo info;
		public CEquipmentVO cdata;
		public string mainPropDesc;
		public int BlessValue;
	}

}
