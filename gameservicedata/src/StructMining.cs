/*
 * Defines protobuf-net contracts for a character's pending guild applications and for mining
 * state. StructCharacterGuildRequest wraps a list of StructUserRequestGuild entries, and each
 * entry pairs a guild id with a request time. StructChaMiningInfo holds mining progress together
 * with a list of StructMining records for individual mines. Unlike the other messages in this
 * namespace, StructChaMiningInfo starts three fields at non-zero values. Those starting values
 * also serve as the wire defaults that are omitted on write.
 */
#pragma warning disable 1591, 0612, 3021
namespace game.service.data {
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructUserRequestGuild")]
    public class StructUserRequestGuild : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The guild id sits under tag 1, the same number StructGuildInfo uses for its own GuildId.
        /// The two messages are separate types, however, and nothing here links them.
        /// </summary>
        private int _GuildId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildId{
            get { return _GuildId; }
            set { _GuildId = value; }
        }
        private int _RequestTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"RequestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RequestTime {
            get { return _RequestTime; }
            set { _RequestTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructCharacterGuildRequest")]
    public class StructCharacterGuildRequest : global::ProtoBuf.IExtensible {
          /// <summary>
          /// Each pending application is a length-delimited sub-message under repeated tag 1.
          /// Nothing here checks for duplicates, so the list can hold several entries for the same
          /// GuildId.
          /// </summary>
          private readonly global::System.Collections.Generic.List<game.service.data.StructUserRequestGuild> _GuildIdRequest = new global::System.Collections.Generic.List<game.service.data.StructUserRequestGuild>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"GuildIdRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructUserRequestGuild> GuildIdRequest {
          get { return _GuildIdRequest; }
        }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructMining")]
    public class StructMining : global::ProtoBuf.IExtensible {
        /// <summary>
        /// MineId through MineTimeType are five independent ints under tags 1 to 5, each with a
        /// default of 0. MineTimeType is only a number here, and this class does not define its
        /// allowed values.
        /// </summary>
        private int _MineId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"MineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MineId {
            get { return _MineId; }
            set { _MineId = value; }
        }
        private int _MineTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"MineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MineTime {
            get { return _MineTime; }
            set { _MineTime = value; }
        }
        /// <summary>
        /// MinerCounts and MineHarvest are stored per mine. No code here sums them into the
        /// character-level counts in StructChaMiningInfo.
        /// </summary>
        private int _MinerCounts = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"MinerCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MinerCounts {
            get { return _MinerCounts; }
            set { _MinerCounts = value; }
        }
        private int _MineHarvest = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"MineHarvest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MineHarvest {
            get { return _MineHarvest; }
            set { _MineHarvest = value; }
        }
        private int _MineTimeType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"MineTimeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MineTimeType {
            get { return _MineTimeType; }
            set { _MineTimeType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructChaMiningInfo")]
    public class StructChaMiningInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The initializer and the DefaultValue are both 1, and they must stay equal. That way a
        /// level of 1 is left off the wire and restored from the initializer on read. If only the
        /// initializer were changed to 0, a level-1 record would be omitted on write and come back
        /// as 0.
        /// </summary>
        private int _MineLevel = 1;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"MineLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(1)]
        public int MineLevel {
            get { return _MineLevel; }
            set { _MineLevel = value; }
        }
        private int _MineExp = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"MineExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MineExp {
            get { return _MineExp; }
            set { _MineExp = value; }
        }
        /// <summary>
        /// Miners, MinersMax and MinersUse are three separate counts. The contract does not keep
        /// Miners or MinersUse at or below MinersMax.
        /// </summary>
        private int _Miners = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Miners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Miners {
            get { return _Miners; }
            set { _Miners = value; }
        }
        /// <summary>
        /// The field defaults to 1 both in memory and on the wire. A freshly constructed record
        /// therefore reports a cap of 1 before any data is loaded, and a stored cap of 1 takes no
        /// bytes.
        /// </summary>
        private int _MinersMax = 1;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"MinersMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(1)]
        public int MinersMax {
            get { return _MinersMax; }
            set { _MinersMax = value; }
        }
        private int _MinersUse = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"MinersUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MinersUse {
            get { return _MinersUse; }
            set { _MinersUse = value; }
        }
        /// <summary>
        /// Per-mine records are stored in repeated tag 6. Because the field is readonly, code must
        /// change the contents through Add, Remove or Clear rather than by assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<game.service.data.StructMining> _MineInfo = new global::System.Collections.Generic.List<game.service.data.StructMining>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"MineInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructMining> MineInfo {
            get { return _MineInfo; }
        }
        /// <summary>
        /// The field starts at 2 with a matching DefaultValue of 2. A stored value of 2 is
        /// therefore omitted, while a value of 0 is written explicitly. A decoder whose schema
        /// lacks this default would read the absent field as 0 instead of 2.
        /// </summary>
        private int _MinersClearCDTimes = 2;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"MinersClearCDTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(2)]
        public int MinersClearCDTimes {
            get { return _MinersClearCDTimes; }
            set { _MinersClearCDTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
