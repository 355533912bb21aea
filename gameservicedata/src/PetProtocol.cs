/*
 * Defines the protobuf-net message contracts for pet operations: a pet info reply, setting and
 * querying fight flags, extracting, resolving pets and fragments, and compounding. Each class only
 * holds data. A caller fills its properties, and the protobuf-net serializer writes every value
 * that differs from its DefaultValue under the field number in its ProtoMember attribute. The two
 * nested types, StructPetFightFlg and StaructResolvePetFragment, travel only as elements of
 * repeated fields in other messages. Warning 1591, the missing XML doc warning, is turned off here
 * and turned back on at the end.
 */
#pragma warning disable 1591

namespace game.service.data
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGetPetInfoResult")]
	public partial class MsgGetPetInfoResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The initializer "" matches the property's DefaultValue(""). An unset Result and an empty
		/// one therefore look the same on the wire: neither is written, and the reader keeps "".
		/// </summary>
		private string _Result = "";
		/// <summary>
		/// Every int field here starts at 0, which equals its DefaultValue. A zero stat is left off
		/// the wire and reads back as 0.
		/// </summary>
		private int _FightPower = default(int);
		private int _AttackMin = default(int);
		private int _AttackMax = default(int);
		private int _AttackDefMin = default(int);
		private int _AttackDefMax = default(int);
		private int _McAttackMin = default(int);
		private int _McAttackMax = default(int);
		private int _McAttackDefMin = default(int);
		private int _McAttackDefMax = default(int);
		private int _ScAttackMin = default(int);
		private int _ScAttackMax = default(int);
		private int _Hit = default(int);
		private int _Dodge = default(int);
		private int _Cri = default(int);
		private int _Toughness = default(int);
		private int _Hp = default(int);
		private int _Mp = default(int);
		private string _RoleName = "";
		/// <summary>
		/// Readonly and never null. Callers add items to the existing list, because no setter
		/// exists to replace it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SturctItemInfo> _EquipmentInfo = new global::System.Collections.Generic.List<SturctItemInfo>();
		private int _FightSpeed = default(int);
		private int _Level = default(int);
		private int _CyLevel = default(int);
		private int _SkillPoints = default(int);
		private readonly global::System.Collections.Generic.List<int> _Passivityskills = new global::System.Collections.Generic.List<int>();
		private int _Initiativeskills = default(int);
		private int _PetId = default(int);
		private int _AtkLuck = default(int);
  
		/// <summary>
		/// Field 1 is length-delimited. For example, Result "A" costs three bytes: key 0x0A, length
		/// 0x01, then the single byte of 'A'.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		/// <summary>
		/// TwosComplement is a plain varint. FightPower 150 becomes key 0x10 followed by 0x96 0x01,
		/// three bytes in all. Any negative value takes ten varint bytes plus the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightPower
		{
			get { return _FightPower; }
			set { _FightPower = value; }
		}
		/// <summary>
		/// The setters enforce no relation between the Min and Max pairs in this message. Any two
		/// ints, including a Min above its Max, serialize exactly as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AttackMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AttackMin
		{
			get { return _AttackMin; }
			set { _AttackMin = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AttackMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AttackMax
		{
			get { return _AttackMax; }
			set { _AttackMax = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"AttackDefMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AttackDefMin
		{
			get { return _AttackDefMin; }
			set { _AttackDefMin = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"AttackDefMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AttackDefMax
		{
			get { return _AttackDefMax; }
			set { _AttackDefMax = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"McAttackMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int McAttackMin
		{
			get { return _McAttackMin; }
			set { _McAttackMin = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"McAttackMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int McAttackMax
		{
			get { return _McAttackMax; }
			set { _McAttackMax = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"McAttackDefMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int McAttackDefMin
		{
			get { return _McAttackDefMin; }
			set { _McAttackDefMin = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"McAttackDefMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int McAttackDefMax
		{
			get { return _McAttackDefMax; }
			set { _McAttackDefMax = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ScAttackMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ScAttackMin
		{
			get { return _ScAttackMin; }
			set { _ScAttackMin = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ScAttackMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ScAttackMax
		{
			get { return _ScAttackMax; }
			set { _ScAttackMax = value; }
		}
		/// <summary>
		/// Fields 1 through 15 have one-byte keys; for example, Hit at field 13 uses key 0x68.
		/// Later fields need two bytes for the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Hit
		{
			get { return _Hit; }
			set { _Hit = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Dodge
		{
			get { return _Dodge; }
			set { _Dodge = value; }
		}
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Cri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Cri
		{
			get { return _Cri; }
			set { _Cri = value; }
		}
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Toughness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Toughness
		{
			get { return _Toughness; }
			set { _Toughness = value; }
		}
		/// <summary>
		/// Hp at field 17 has key (17 &lt;&lt; 3) | 0 = 136, written as 0x88 0x01. Even a small Hp
		/// such as 5 therefore costs three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Hp
		{
			get { return _Hp; }
			set { _Hp = value; }
		}
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Mp
		{
			get { return _Mp; }
			set { _Mp = value; }
		}
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string RoleName
		{
			get { return _RoleName; }
			set { _RoleName = value; }
		}
		/// <summary>
		/// A repeated field of nested messages, with key (20 &lt;&lt; 3) | 2 = 162, written as 0xA2
		/// 0x01. Each item is written with that key and then a length prefix. An empty list writes
		/// nothing and has no DefaultValue attribute.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, Name=@"EquipmentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SturctItemInfo> EquipmentInfo
		{
			// There is only a getter, so the serializer fills the list through Add. Deserializing
			// into an instance that already holds items appends to them rather than replacing
			// them.
			get { return _EquipmentInfo; }
		}
	
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"FightSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightSpeed
		{
			get { return _FightSpeed; }
			set { _FightSpeed = value; }
		}
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"CyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CyLevel
		{
			get { return _CyLevel; }
			set { _CyLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"SkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int SkillPoints
		{
			get { return _SkillPoints; }
			set { _SkillPoints = value; }
		}
		/// <summary>
		/// Not marked packed, so each skill id goes out with its own key. For example, three ids 5,
		/// 7 and 9 cost nine bytes: key 0xC8 0x01 for field 25 is two bytes per element, plus one
		/// byte per value, giving 3 × 3 = 9 bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, Name=@"Passivityskills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> Passivityskills
		{
			get { return _Passivityskills; }
		}
	
		/// <summary>
		/// This is a single int, unlike the repeated Passivityskills field just above it. A value
		/// of 0 is omitted like every other default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"Initiativeskills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Initiativeskills
		{
			get { return _Initiativeskills; }
			set { _Initiativeskills = value; }
		}
		/// <summary>
		/// Field 27 has key (27 &lt;&lt; 3) = 216, written as 0xD8 0x01. PetId 0 is omitted, so a
		/// reader cannot tell an unset PetId from an id of 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"PetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetId
		{
			get { return _PetId; }
			set { _PetId = value; }
		}
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"AtkLuck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AtkLuck
		{
			get { return _AtkLuck; }
			set { _AtkLuck = value; }
		}
      /// <summary>
      /// Holds any fields whose numbers this contract does not declare, for example field 29 from a
      /// newer sender. They are kept and written back out if this object is serialized again.
      /// GetExtensionObject creates the store only when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructPetFightFlg")]
	public partial class StructPetFightFlg : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One element of the PetFightFlgs list in MsgSetFightPetResult and in
		/// MsgQueryPetFightFlgResult. Its field numbers 1 to 8 are local to this type.
		/// </summary>
		private int _PetId = default(int);
		/// <summary>
		/// The initializer 1 must match DefaultValue((int)1) on FightFlg below. When FightFlg is 1,
		/// protobuf-net omits it, and a reader with the field absent keeps this initializer.
		/// Setting 0 writes 0x10 0x00 and reads back as 0. If the two values disagreed, a sent 1
		/// would arrive as the initializer's value instead.
		/// </summary>
		private int _FightFlg = (int)1;
		private int _PetTemletId = default(int);
		private int _Level = default(int);
		private int _FightIndex = default(int);
		private int _CyLevel = default(int);
		private int _FightPower = default(int);
		private int _Quailty = default(int);
		/// <summary>
		/// PetId here uses the same number, field 1, as CharacterId in the request messages. Field
		/// numbers only identify a value within their own message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetId
		{
			get { return _PetId; }
			set { _PetId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FightFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)1)]
		public int FightFlg
		{
			get { return _FightFlg; }
			set { _FightFlg = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PetTemletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetTemletId
		{
			get { return _PetTemletId; }
			set { _PetTemletId = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightIndex
		{
			get { return _FightIndex; }
			set { _FightIndex = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"CyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CyLevel
		{
			get { return _CyLevel; }
			set { _CyLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightPower
		{
			get { return _FightPower; }
			set { _FightPower = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Quailty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Quailty
		{
			get { return _Quailty; }
			set { _Quailty = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface implementation keeps GetExtensionObject off the public surface.
		/// It is reachable only through an IExtensible reference.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetFightPetData")]
	public partial class MsgSetFightPetData : global::ProtoBuf.IExtensible
	{
		private int _CharacterId = default(int);
		private int _PetId = default(int);
		/// <summary>
		/// The same default of 1 as StructPetFightFlg.FightFlg. The value 1 is therefore omitted in
		/// both messages alike, and a request with only CharacterId and PetId set reads back with
		/// FightFlg 1.
		/// </summary>
		private int _FightFlg = (int)1;
		private int _FightIndex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetId
		{
			get { return _PetId; }
			set { _PetId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)1)]
		public int FightFlg
		{
			get { return _FightFlg; }
			set { _FightFlg = value; }
		}
		/// <summary>
		/// FightIndex defaults to 0 and, like every int setter here, accepts any value, negatives
		/// included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightIndex
		{
			get { return _FightIndex; }
			set { _FightIndex = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetFightPetResult")]
	public partial class MsgSetFightPetResult : global::ProtoBuf.IExtensible
	{
		private string _Result = "";
		/// <summary>
		/// Each element is written as field 2, key 0x12, with a length prefix. An element left at
		/// all defaults (PetId 0, FightFlg 1, the rest 0) encodes as 0x12 0x00, two bytes in all,
		/// and reads back with FightFlg 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StructPetFightFlg> _PetFightFlgs = new global::System.Collections.Generic.List<StructPetFightFlg>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"PetFightFlgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StructPetFightFlg> PetFightFlgs
		{
			get { return _PetFightFlgs; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryPetFightFlgData")]
	public partial class MsgQueryPetFightFlgData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This is the only field. A query with CharacterId 0 serializes to zero bytes and still
		/// parses as a valid message.
		/// </summary>
		private int _CharacterId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryPetFightFlgResult")]
	public partial class MsgQueryPetFightFlgResult : global::ProtoBuf.IExtensible
	{
		private string _Result = "";
		/// <summary>
		/// This message uses the same field layout as MsgSetFightPetResult: Result at field 1 and a
		/// list of StructPetFightFlg at field 2. Bytes written for one therefore parse as the
		/// other.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StructPetFightFlg> _PetFightFlgs = new global::System.Collections.Generic.List<StructPetFightFlg>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"PetFightFlgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StructPetFightFlg> PetFightFlgs
		{
			get { return _PetFightFlgs; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPetExtractData")]
	public partial class MsgPetExtractData : global::ProtoBuf.IExtensible
	{
		private int _CharacterId = default(int);
		/// <summary>
		/// LotteryType and ExpendType are stored as given. Neither setter checks their range.
		/// </summary>
		private int _LotteryType = default(int);
		private int _ExpendType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LotteryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int LotteryType
		{
			get { return _LotteryType; }
			set { _LotteryType = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ExpendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ExpendType
		{
			get { return _ExpendType; }
			set { _ExpendType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPetExtractResult")]
	public partial class MsgPetExtractResult : global::ProtoBuf.IExtensible
	{
		private string _Result = "";
		/// <summary>
		/// ResultMsg is a second string, at field 2, next to Result. Either one, or both, may be
		/// left as "" and then omitted from the wire.
		/// </summary>
		private string _ResultMsg = "";
		/// <summary>
		/// Readonly list at field 3 with key 0x1A. Its items are appended on read in the order they
		/// were written.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StructLootInfo> _LootInfo = new global::System.Collections.Generic.List<StructLootInfo>();
		/// <summary>
		/// These two counters are plain ints with default 0. Like every int in this file, they are
		/// omitted from the wire when they are zero.
		/// </summary>
		private int _PetExtractFreeTime = default(int);
		private int _PetExtractTimes = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ResultMsg
		{
			get { return _ResultMsg; }
			set { _ResultMsg = value; }
		}
		[global::ProtoBuf.ProtoMember(3, Name=@"LootInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StructLootInfo> LootInfo
		{
			get { return _LootInfo; }
		}
	
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PetExtractFreeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetExtractFreeTime
		{
			get { return _PetExtractFreeTime; }
			set { _PetExtractFreeTime = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PetExtractTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetExtractTimes
		{
			get { return _PetExtractTimes; }
			set { _PetExtractTimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StaructResolvePetFragment")]
	public partial class StaructResolvePetFragment : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A pair of ints that travels inside MsgResolvePetData.PetFragmentList. For example,
		/// ItemID 10 and ItemCount 2 encode as 0x08 0x0A 0x10 0x02, four bytes. Wrapped as field 3,
		/// that becomes 0x1A 0x04 plus those four bytes, six bytes in all.
		/// </summary>
		private int _ItemID = default(int);
		private int _ItemCount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ItemID
		{
			get { return _ItemID; }
			set { _ItemID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ItemCount
		{
			get { return _ItemCount; }
			set { _ItemCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResolvePetData")]
	public partial class MsgResolvePetData : global::ProtoBuf.IExtensible
	{
		private int _CharacterId = default(int);
		/// <summary>
		/// Not packed, so each id gets its own key 0x10. Ids 300 and 5 encode as 0x10 0xAC 0x02
		/// 0x10 0x05, five bytes. Duplicates and their order are kept exactly as added.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _PetList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Both lists may be empty. With CharacterId 0 as well, the whole message is zero bytes
		/// long.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StaructResolvePetFragment> _PetFragmentList = new global::System.Collections.Generic.List<StaructResolvePetFragment>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"PetList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> PetList
		{
			get { return _PetList; }
		}
	
		[global::ProtoBuf.ProtoMember(3, Name=@"PetFragmentList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StaructResolvePetFragment> PetFragmentList
		{
			get { return _PetFragmentList; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResolvePetResult")]
	public partial class MsgResolvePetResult : global::ProtoBuf.IExtensible
	{
		private string _Result = "";
		private string _ResultMsg = "";
		/// <summary>
		/// Field 3 varint. An amount of 0 is omitted and reads back as 0.
		/// </summary>
		private int _GetPetSoul = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ResultMsg
		{
			get { return _ResultMsg; }
			set { _ResultMsg = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GetPetSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int GetPetSoul
		{
			get { return _GetPetSoul; }
			set { _GetPetSoul = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCompoundPetData")]
	public partial class MsgCompoundPetData : global::ProtoBuf.IExtensible
	{
		private int _CharacterId = default(int);
		/// <summary>
		/// The Templet/Temlet spellings differ between messages. Each Name string must stay as
		/// written for its own message.
		/// </summary>
		private int _PetTempletId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		/// <summary>
		/// In this request PetTempletId is field 2, while MsgCompoundPetResult carries it as field
		/// 3. Renumbering either one would break only the readers of that one message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PetTempletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetTempletId
		{
			get { return _PetTempletId; }
			set { _PetTempletId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCompoundPetResult")]
	public partial class MsgCompoundPetResult : global::ProtoBuf.IExtensible
	{
		private string _Result = "";
		private string _ResultMsg = "";
		/// <summary>
		/// Field 3 in this reply, after Result and ResultMsg. It defaults to 0 and is omitted when
		/// it is 0.
		/// </summary>
		private int _PetTempletId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ResultMsg
		{
			get { return _ResultMsg; }
			set { _ResultMsg = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PetTempletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PetTempletId
		{
			get { return _PetTempletId; }
			set { _PetTempletId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Each class here has its own extension store, so unknown fields never move between
		/// messages, even between nested elements and their parent.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
#pragma warning restore 1591
