/*
 * Declares protobuf-net contracts for guild data: join requests from characters, guild summary
 * information and guild dinners. Each of the two list holders, StructGuildRequests and
 * StructGuildAllDinner, wraps a repeated field of the per-item message. A whole set is therefore
 * sent as one message whose entries are decoded one by one in arrival order. Scalar ints are
 * varint-encoded and omitted when zero, and strings are omitted when empty. Any tag this code does
 * not declare is kept in the extension object, so it survives a read and a rewrite.
 */
#pragma warning disable 1591, 0612, 3021
namespace game.service.data {
    
    /// <summary>
    ///     公会帮会申请信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructGuildRequestInfo")]
    public class StructGuildRequestInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 identifies the requesting character. Like every scalar here, it carries a
        /// DefaultValue of 0, so a ChaId of 0 is not written at all and cannot be told apart on
        /// read from a missing field.
        /// </summary>
        private int _ChaId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ChaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChaId {
            get { return _ChaId; }
            set { _ChaId = value; }
        }
        /// <summary>
        /// ReTime is stored as a plain 32-bit int, and this code fixes no unit for it. With
        /// TwosComplement encoding a small positive value takes one or two bytes (300, for example,
        /// encodes in two), while a negative value takes the full ten-byte varint.
        /// </summary>
        private int _ReTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ReTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ReTime {
            get { return _ReTime; }
            set { _ReTime = value; }
        }
        /// <summary>
        /// Profession and sex are stored as raw ints under tags 3 and 4. The set of values each may
        /// take is not defined in this code.
        /// </summary>
        private int _ChaProfession = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ChaProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChaProfession {
            get { return _ChaProfession; }
            set { _ChaProfession = value; }
        }
        private int _ChaSex = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"ChaSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChaSex {
            get { return _ChaSex; }
            set { _ChaSex = value; }
        }
        /// <summary>
        /// Fight power and level are independent int fields under tags 5 and 6. Nothing here
        /// relates them to each other or bounds their ranges.
        /// </summary>
        private int _ChaFightPower = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ChaFightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChaFightPower {
            get { return _ChaFightPower; }
            set { _ChaFightPower = value; }
        }
        private int _ChaLevel = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"ChaLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChaLevel {
            get { return _ChaLevel; }
            set { _ChaLevel = value; }
        }
        /// <summary>
        /// The field starts as an empty string, which matches its DefaultValue. A request with no
        /// nickname therefore writes no tag 7 and reads back as empty rather than null.
        /// </summary>
        private string _ChaNickName = "";
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ChaNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ChaNickName {
            get { return _ChaNickName; }
            set { _ChaNickName = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It is created
        /// only when the extension object is requested with createIfMissing set, so a message
        /// without unknown fields can leave it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructGuildRequests")]
    public class StructGuildRequests : global::ProtoBuf.IExtensible {
          /// <summary>
          /// Entries use tag 10 rather than 1, so any peer schema for this message must also number
          /// the field 10. Each StructGuildRequestInfo is written as a separate length-delimited
          /// sub-message, and reading appends to this fixed list.
          /// </summary>
          private readonly global::System.Collections.Generic.List<game.service.data.StructGuildRequestInfo> _RequestInfo = new global::System.Collections.Generic.List<game.service.data.StructGuildRequestInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"RequestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructGuildRequestInfo> RequestInfo {
          get { return _RequestInfo; }
        }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    ///      公会信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructGuildInfo")]
    public class StructGuildInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// GuildId is the first of ten fields numbered 1 through 10 in declaration order. The
        /// numbers decide the wire tags, not the member order, so reordering members does not
        /// change the encoding but renumbering breaks stored or exchanged data.
        /// </summary>
        private int _GuildId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildId{
             get { return _GuildId; }
             set { _GuildId = value; }
        }
        private string _GuildName = "";
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GuildName {
            get { return _GuildName; }
            set { _GuildName = value; }
        }
        /// <summary>
        /// Name, intro and master name are the only string fields, under tags 2, 3 and 7. On the
        /// wire each is written as length-prefixed UTF-8, and each is skipped when empty.
        /// </summary>
        private string _GuildIntro = "";
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"GuildIntro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GuildIntro {
            get { return _GuildIntro; }
            set { _GuildIntro = value; }
        }
        private int _GuildLevel = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"GuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildLevel {
            get { return _GuildLevel; }
            set { _GuildLevel = value; }
        }
        /// <summary>
        /// The current member count and its cap travel as separate fields. The contract itself does
        /// not check that GuildRoleCounts stays within GuildRoleCountsMax.
        /// </summary>
        private int _GuildRoleCounts = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"GuildRoleCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildRoleCounts {
            get { return _GuildRoleCounts; }
            set { _GuildRoleCounts = value; }
        }
        private int _GuildRoleCountsMax = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"GuildRoleCountsMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildRoleCountsMax {
            get { return _GuildRoleCountsMax; }
            set { _GuildRoleCountsMax = value; }
        }
        private string _GuildMasterName = "";
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"GuildMasterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GuildMasterName {
            get { return _GuildMasterName; }
            set { _GuildMasterName = value; }
        }
        private int _GuildFightPower = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"GuildFightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildFightPower {
            get { return _GuildFightPower; }
            set { _GuildFightPower = value; }
        }
        /// <summary>
        /// After a round trip, a ranking of 0 cannot be told apart from an unset ranking, because
        /// the default of 0 is never written.
        /// </summary>
        private int _GuildRanking = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"GuildRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildRanking {
            get { return _GuildRanking; }
            set { _GuildRanking = value; }
        }
        /// <summary>
        /// GuildRequestNum is a stand-alone count. No code here derives it from the length of a
        /// StructGuildRequests list, so the two can differ unless callers keep them in step.
        /// </summary>
        private int _GuildRequestNum = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"GuildRequestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GuildRequestNum {
            get { return _GuildRequestNum; }
            set { _GuildRequestNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    ///      帮会宴会
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructGuildDinnerInfo")]
    public class StructGuildDinnerInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// DinnerId through DinnerMoney (tags 1 to 5) are plain varint ints that default to 0.
        /// DinnerMaxRoles is only a number here and is not checked against the length of JoinRoles.
        /// </summary>
        private int _DinnerId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"DinnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerId {
            get { return _DinnerId; }
            set { _DinnerId = value; }
        }
        private int _DinnerType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"DinnerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerType {
            get { return _DinnerType; }
            set { _DinnerType = value; }
        }
        private int _DinnerMaxRoles = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"DinnerMaxRoles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerMaxRoles {
            get { return _DinnerMaxRoles; }
            set { _DinnerMaxRoles = value; }
        }
        private int _DinnerContribute = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"DinnerContribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerContribute {
            get { return _DinnerContribute; }
            set { _DinnerContribute = value; }
        }
        private int _DinnerMoney = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"DinnerMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerMoney {
            get { return _DinnerMoney; }
            set { _DinnerMoney = value; }
        }
        /// <summary>
        /// A repeated int field under tag 6, written with one tag per element. The getter returns
        /// the live list, so callers add or remove joined roles in place, and duplicates are kept
        /// because a List does not reject them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _JoinRoles = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"JoinRoles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> JoinRoles {
            get { return _JoinRoles; }
        }
        /// <summary>
        /// Written as tag 7. A value of 0 is dropped, so from the wire alone an open time of 0
        /// looks the same as an open time that was never set.
        /// </summary>
        private int _DinnerOpenTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"DinnerOpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DinnerOpenTime {
            get { return _DinnerOpenTime; }
            set { _DinnerOpenTime = value; }
        }
        /// <summary>
        /// The field is empty by default, like the other strings, so only a non-empty opener name
        /// takes bytes on the wire.
        /// </summary>
        private string _OpenRoleName = "";
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"OpenRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OpenRoleName {
            get { return _OpenRoleName; }
            set { _OpenRoleName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    ///      帮会宴会
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructGuildAllDinner")]
    public class StructGuildAllDinner : global::ProtoBuf.IExtensible {
          /// <summary>
          /// Holds every dinner as repeated tag 1. When data is merged into an instance that
          /// already has entries, the new entries are appended rather than replacing the old ones.
          /// </summary>
          private readonly global::System.Collections.Generic.List<game.service.data.StructGuildDinnerInfo> _AllDinner = new global::System.Collections.Generic.List<game.service.data.StructGuildDinnerInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"AllDinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructGuildDinnerInfo> AllDinner {
          get { return _AllDinner; }
        }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
