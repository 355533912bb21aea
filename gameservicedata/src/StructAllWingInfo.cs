/*
 * Holds one character's wing state as a single protobuf-net message: a list of owned skin ids,
 * plus level, experience, the equipped skin and two usage counters. All six fields are ints
 * carried as varints. Zero values are omitted on write, and the extension object preserves any
 * tags this class does not declare.
 */
#pragma warning disable 1591, 0612, 3021
namespace game.service.data {
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructAllWingInfo")]
    public class StructAllWingInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Skin ids are repeated under tag 1 and appended into this fixed list on read. The list
        /// may be empty or hold duplicates, and nothing here ties EquipWingSkinId to one of its
        /// entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _WingSkins = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"WingSkins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> WingSkins {
            get { return _WingSkins; }
        }
        private int _WingLevel = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"WingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int WingLevel {
            get { return _WingLevel; }
            set { _WingLevel = value; }
        }
        /// <summary>
        /// Level and experience are independent fields. No code here converts experience into level
        /// or resets experience when the level changes.
        /// </summary>
        private int _WingExp = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"WingExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int WingExp {
            get { return _WingExp; }
            set { _WingExp = value; }
        }
        /// <summary>
        /// An equipped skin id of 0 is not written and reads back as 0, the same result as if the
        /// field were absent.
        /// </summary>
        private int _EquipWingSkinId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"EquipWingSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int EquipWingSkinId {
            get { return _EquipWingSkinId; }
            set { _EquipWingSkinId = value; }
        }
        /// <summary>
        /// WinghEatItemTimes and WinghEatGoldTimes are separate counters under tags 5 and 6. The
        /// class only stores them and applies no limit or reset.
        /// </summary>
        private int _WinghEatItemTimes = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"WinghEatItemTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int WinghEatItemTimes {
            get { return _WinghEatItemTimes; }
            set { _WinghEatItemTimes = value; }
        }
        private int _WinghEatGoldTimes = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"WinghEatGoldTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int WinghEatGoldTimes {
            get { return _WinghEatGoldTimes; }
            set { _WinghEatGoldTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
