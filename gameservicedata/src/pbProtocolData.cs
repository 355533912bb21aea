/*
 * Defines protobuf-net message contracts and holds data only; the only code besides plain getters
 * and setters is the unknown-field hook each class provides. The classes nest into trees.
 * StructRoleMatrix holds a list of StructMatrix, and StructPayRecorde holds a list of
 * StructPayOnceTime. StructRoundInfo holds StructFightInfo entries, each of which holds
 * StructBattlefieldUserInfo objects carrying StructTiggerBuff lists. Every class implements
 * IExtensible, so fields this code does not declare survive a read-then-write round trip. Scalars
 * are skipped on write when they equal their DefaultValue, and lists are get-only and filled in
 * place.
 */
namespace game.service.data {
	/// <summary>
	/// The contract Name is what protobuf-net uses for schema output, but the wire carries only
	/// field numbers. Renaming a class or contract leaves existing bytes readable; renumbering a
	/// ProtoMember tag does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructPetCultivate")]
	public class StructPetCultivate : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Stores any fields read from the stream whose tags this class does not declare, so they
		/// are written back out on re-serialization. It stays null until protobuf-net requests it
		/// through GetExtensionObject with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Each backing field's initializer matches its DefaultValue attribute. On write,
		/// protobuf-net skips a value equal to DefaultValue. On read, an absent field leaves the
		/// initializer in place. If the two ever differed, a value equal to DefaultValue would be
		/// dropped on write and read back as the initializer instead.
		/// </summary>
		private int _CultivateHp = default(int);

		private int _CultivateAtk = default(int);

		private int _CultivateAtkDef = default(int);

		private int _CultivateMcDef = default(int);

		/// <summary>
		/// protobuf-net calls this parameterless constructor when it builds an instance during a
		/// read. Fields start at their initializers and are overwritten only for tags that appear
		/// in the stream.
		/// </summary>
		public StructPetCultivate() {
		}

		/// <summary>
		/// Every int member in this file uses DataFormat.TwosComplement, which is plain varint
		/// encoding. Non-negative values take 1 to 5 bytes, but any negative int takes 10 bytes,
		/// because it is sign-extended to 64 bits. Example: -1 costs 10 bytes where ZigZag would
		/// cost 1. Changing the format on an existing tag makes it unreadable to peers that still
		/// use the old format.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CultivateHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CultivateHp {
			get {
				return _CultivateHp;
			}
			set {
				_CultivateHp = value;
			}
		}

		/// <summary>
		/// Tag 2. IsRequired is false and DefaultValue is 0, so a value of 0 is never written. A
		/// reader therefore cannot tell an explicit 0 from a field that was never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CultivateAtk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CultivateAtk {
			get {
				return _CultivateAtk;
			}
			set {
				_CultivateAtk = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CultivateAtkDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CultivateAtkDef {
			get {
				return _CultivateAtkDef;
			}
			set {
				_CultivateAtkDef = value;
			}
		}

		/// <summary>
		/// The key for tag 4 as a varint is (4 &lt;&lt; 3) | 0 = 0x20. A value of 300 encodes as
		/// 0xAC 0x02, so this field costs three bytes in total.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CultivateMcDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CultivateMcDef {
			get {
				return _CultivateMcDef;
			}
			set {
				_CultivateMcDef = value;
			}
		}

		/// <summary>
		/// protobuf-net calls this explicit interface method to reach the unknown-field store. With
		/// createIfMissing false it returns the current store, possibly null. With true, the
		/// Extensible helper allocates a store and assigns it to extensionObject through the ref
		/// parameter.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// Three int fields with no logic. Instances travel as elements of StructRoleMatrix.MatrixInfo.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructMatrix")]
	public class StructMatrix : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _RoleId = default(int);

		private int _MatrixPosition = default(int);

		private int _FightIndex = default(int);

		/// <summary>
		/// An instance with all three fields at 0 produces an empty body, because each default
		/// value is skipped.
		/// </summary>
		public StructMatrix() {
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RoleId {
			get {
				return _RoleId;
			}
			set {
				_RoleId = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MatrixPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MatrixPosition {
			get {
				return _MatrixPosition;
			}
			set {
				_MatrixPosition = value;
			}
		}

		/// <summary>
		/// Tags 1 to 3 all fit in one-byte keys. A StructMatrix with RoleId 7, MatrixPosition 2 and
		/// FightIndex 1 encodes as 0x08 0x07 0x10 0x02 0x18 0x01, six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FightIndex {
			get {
				return _FightIndex;
			}
			set {
				_FightIndex = value;
			}
		}

		/// <summary>
		/// Each instance keeps its own unknown-field store. Copying the three properties into a new
		/// StructMatrix does not carry over fields held here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// Wraps a single repeated StructMatrix field and nothing else.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructRoleMatrix")]
	public class StructRoleMatrix : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The list is readonly and created eagerly, so MatrixInfo is never null. Because the
		/// property has no setter, protobuf-net fills this same list by adding elements during a
		/// read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<game.service.data.StructMatrix> _MatrixInfo = new global::System.Collections.Generic.List<game.service.data.StructMatrix>();
		public StructRoleMatrix() {
		}

		/// <summary>
		/// Each list element is written as its own tag-1 length-delimited record: key byte 0x0A,
		/// then the element's byte length, then its body. An element with every field at 0 becomes
		/// 0x0A 0x00 and still reads back as one list entry. Element order is preserved.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"MatrixInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game.service.data.StructMatrix> MatrixInfo {
			get {
				return _MatrixInfo;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// Three int fields with no logic. Instances travel as elements of
	/// StructPayRecorde.PayRecordes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructPayOnceTime")]
	public class StructPayOnceTime : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _PayMoney = default(int);

		private int _PayType = default(int);

		private int _PayTime = default(int);

		public StructPayOnceTime() {
		}

		/// <summary>
		/// No check links PayMoney to PayType or PayTime. The setters store whatever they are
		/// given, negative values included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PayMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMoney {
			get {
				return _PayMoney;
			}
			set {
				_PayMoney = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayType {
			get {
				return _PayType;
			}
			set {
				_PayType = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PayTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayTime {
			get {
				return _PayTime;
			}
			set {
				_PayTime = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Combines two repeated int fields (tags 1 and 13), one repeated StructPayOnceTime field (tag
	/// 2) and ten int scalars (tags 3 to 12). None of these values is derived from another inside
	/// this class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructPayRecorde")]
	public class StructPayRecorde : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This repeated int has no IsPacked setting, so every entry gets its own key. The list [3,
		/// 5] becomes 0x08 0x03 0x08 0x05, four bytes, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _PayTypeIdRecordes = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Each StructPayOnceTime becomes a separate tag-2 record with key byte 0x12. Since the
		/// list is get-only, reading into an instance that already holds entries appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<game.service.data.StructPayOnceTime> _PayRecordes = new global::System.Collections.Generic.List<game.service.data.StructPayOnceTime>();
		/// <summary>
		/// PayMoneyTotal and PayMoneyTimes are stored independently of PayRecordes. Nothing here
		/// recomputes a total or a count when the list changes.
		/// </summary>
		private int _PayMoneyTotal = default(int);

		private int _PayMoneyLastTime = default(int);

		private int _PayMoneyTimes = default(int);

		private int _PaySuccessionDay = default(int);

		private int _PayMonthCardDays = default(int);

		private int _PayMonthCardGetFlg = default(int);

		private int _PayMonthCardGetGold = default(int);

		private int _PayLifeCardFlg = default(int);

		private int _PayLifeCatdGetFlg = default(int);

		private int _PayLifeCatdGetGold = default(int);

		/// <summary>
		/// This list is declared after the scalars but carries tag 13. protobuf-net writes members
		/// in tag order, so the order of declarations in the class does not affect the bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _PayTypeCDKRecordes = new global::System.Collections.Generic.List<int>();
		public StructPayRecorde() {
		}

		/// <summary>
		/// List&lt;int&gt; applies no uniqueness check, so the same ID added twice is written and
		/// read back as two entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"PayTypeIdRecordes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> PayTypeIdRecordes {
			get {
				return _PayTypeIdRecordes;
			}
		}

		[global::ProtoBuf.ProtoMember(2, Name=@"PayRecordes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game.service.data.StructPayOnceTime> PayRecordes {
			get {
				return _PayRecordes;
			}
		}

		/// <summary>
		/// Tag 3. A running total kept in an int overflows past int.MaxValue without any guard
		/// here; an unchecked addition by a caller would wrap to a negative number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PayMoneyTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMoneyTotal {
			get {
				return _PayMoneyTotal;
			}
			set {
				_PayMoneyTotal = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PayMoneyLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMoneyLastTime {
			get {
				return _PayMoneyLastTime;
			}
			set {
				_PayMoneyLastTime = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PayMoneyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMoneyTimes {
			get {
				return _PayMoneyTimes;
			}
			set {
				_PayMoneyTimes = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PaySuccessionDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PaySuccessionDay {
			get {
				return _PaySuccessionDay;
			}
			set {
				_PaySuccessionDay = value;
			}
		}

		/// <summary>
		/// Tags 7 to 12 are plain ints with no range check, so any int value a caller stores is
		/// serialized as is.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"PayMonthCardDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMonthCardDays {
			get {
				return _PayMonthCardDays;
			}
			set {
				_PayMonthCardDays = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"PayMonthCardGetFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMonthCardGetFlg {
			get {
				return _PayMonthCardGetFlg;
			}
			set {
				_PayMonthCardGetFlg = value;
			}
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"PayMonthCardGetGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayMonthCardGetGold {
			get {
				return _PayMonthCardGetGold;
			}
			set {
				_PayMonthCardGetGold = value;
			}
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"PayLifeCardFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayLifeCardFlg {
			get {
				return _PayLifeCardFlg;
			}
			set {
				_PayLifeCardFlg = value;
			}
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"PayLifeCatdGetFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayLifeCatdGetFlg {
			get {
				return _PayLifeCatdGetFlg;
			}
			set {
				_PayLifeCatdGetFlg = value;
			}
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"PayLifeCatdGetGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int PayLifeCatdGetGold {
			get {
				return _PayLifeCatdGetGold;
			}
			set {
				_PayLifeCatdGetGold = value;
			}
		}

		/// <summary>
		/// Tag 13 still fits a one-byte key, (13 &lt;&lt; 3) | 0 = 0x68, which is written before
		/// every element.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name=@"PayTypeCDKRecordes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> PayTypeCDKRecordes {
			get {
				return _PayTypeCDKRecordes;
			}
		}

		/// <summary>
		/// This store is separate from the three lists. Clearing the lists does not remove unknown
		/// fields held here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Carries a per-fighter record of ten scalar fields plus two nested enums, RoleType and
	/// HordeType, that are scoped to this class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructFightRoleInitInfo")]
	public class StructFightRoleInitInfo : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _RoleId = default(int);

		private string _RoleName = "";

		/// <summary>
		/// The field is initialized to CHARACTER, the same member named in DefaultValue, because
		/// neither nested enum defines 0. Without the initializer, a new instance would hold
		/// (RoleType)0, which matches no declared member.
		/// </summary>
		private global::game.service.data.StructFightRoleInitInfo.RoleType _Type = global::game.service.data.StructFightRoleInitInfo.RoleType.CHARACTER;

		/// <summary>
		/// Because the initializer matches DefaultValue, an ATTACK_HORDE value is never written. A
		/// message without tag 4 reads back as ATTACK_HORDE, not as 0.
		/// </summary>
		private global::game.service.data.StructFightRoleInitInfo.HordeType _Horde = global::game.service.data.StructFightRoleInitInfo.HordeType.ATTACK_HORDE;

		private int _Position = default(int);

		private int _Hp = default(int);

		private int _Mp = default(int);

		private int _MaxHp = default(int);

		private int _MaxMp = default(int);

		private int _Level = default(int);

		public StructFightRoleInitInfo() {
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RoleId {
			get {
				return _RoleId;
			}
			set {
				_RoleId = value;
			}
		}

		/// <summary>
		/// Strings use DataFormat.Default, which is UTF-8 with a length prefix under key 0x12. A
		/// value equal to the DefaultValue is skipped on write, like the int fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string RoleName {
			get {
				return _RoleName;
			}
			set {
				_RoleName = value;
			}
		}

		/// <summary>
		/// An enum goes on the wire as its numeric value in a varint. For example, GENERALS is
		/// written as key 0x18 followed by 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::game.service.data.StructFightRoleInitInfo.RoleType.CHARACTER)]
		public global::game.service.data.StructFightRoleInitInfo.RoleType Type {
			get {
				return _Type;
			}
			set {
				_Type = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Horde", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::game.service.data.StructFightRoleInitInfo.HordeType.ATTACK_HORDE)]
		public global::game.service.data.StructFightRoleInitInfo.HordeType Horde {
			get {
				return _Horde;
			}
			set {
				_Horde = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Position {
			get {
				return _Position;
			}
			set {
				_Position = value;
			}
		}

		/// <summary>
		/// The setters store values as given. No code here clamps Hp to MaxHp or Mp to MaxMp, so an
		/// instance can hold Hp greater than MaxHp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Hp {
			get {
				return _Hp;
			}
			set {
				_Hp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Mp {
			get {
				return _Mp;
			}
			set {
				_Mp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MaxHp {
			get {
				return _MaxHp;
			}
			set {
				_MaxHp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MaxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MaxMp {
			get {
				return _MaxMp;
			}
			set {
				_MaxMp = value;
			}
		}

		/// <summary>
		/// Tag 10 with key byte 0x50. It is the last field of this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Level {
			get {
				return _Level;
			}
			set {
				_Level = value;
			}
		}

		/// <summary>
		/// This is the same lazy unknown-field hook as in the other contracts, keyed to this
		/// instance's extensionObject.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// This HordeType is a distinct type from StructBattlefieldUserInfo.HordeType, even though
		/// the numbers match. Moving a value between the two needs a cast through int, and the cast
		/// keeps its meaning only while both enums keep the same numbers.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"HordeType")]
		public enum HordeType {

			/// <summary>
			/// ProtoEnum Value sets the number used on the wire. Here it equals the C# value, so
			/// changing one without the other would make the two disagree.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"ATTACK_HORDE", Value=1)]
			ATTACK_HORDE = 1,

			[global::ProtoBuf.ProtoEnum(Name=@"DEFEND_HORDE", Value=2)]
			DEFEND_HORDE = 2,
		}

		/// <summary>
		/// This enum has three members numbered 1 to 3 and none at 0. Its default comes from the
		/// field initializer above, not from default(RoleType).
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"RoleType")]
		public enum RoleType {

			[global::ProtoBuf.ProtoEnum(Name=@"CHARACTER", Value=1)]
			CHARACTER = 1,

			[global::ProtoBuf.ProtoEnum(Name=@"MONSTER", Value=2)]
			MONSTER = 2,

			[global::ProtoBuf.ProtoEnum(Name=@"GENERALS", Value=3)]
			GENERALS = 3,
		}

	}

	/// <summary>
	/// Four int fields with no logic. Instances travel as elements of
	/// StructBattlefieldUserInfo.TiggerBuff.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructTiggerBuff")]
	public class StructTiggerBuff : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _BUFFId = default(int);

		private int _EffectType = default(int);

		private int _EffectSubType = default(int);

		private int _EffectValue = default(int);

		public StructTiggerBuff() {
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BUFFId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int BUFFId {
			get {
				return _BUFFId;
			}
			set {
				_BUFFId = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EffectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int EffectType {
			get {
				return _EffectType;
			}
			set {
				_EffectType = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"EffectSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int EffectSubType {
			get {
				return _EffectSubType;
			}
			set {
				_EffectSubType = value;
			}
		}

		/// <summary>
		/// A negative EffectValue takes the ten-byte form described for the int members.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"EffectValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int EffectValue {
			get {
				return _EffectValue;
			}
			set {
				_EffectValue = value;
			}
		}

		/// <summary>
		/// Unknown fields on each list element are kept per element, inside that element's own
		/// store.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// This is the largest contract, with tags 1 to 19: fifteen int scalars, a string, an enum, a
	/// repeated int list and a repeated StructTiggerBuff list. StructFightInfo reuses it for both
	/// its single UserInfo and its EffectGroup entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructBattlefieldUserInfo")]
	public class StructBattlefieldUserInfo : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _RoleId = default(int);

		private string _RoleName = "";

		/// <summary>
		/// As in StructFightRoleInitInfo, the field starts at ATTACK_HORDE to match DefaultValue,
		/// because this HordeType has no member at 0.
		/// </summary>
		private global::game.service.data.StructBattlefieldUserInfo.HordeType _Horde = global::game.service.data.StructBattlefieldUserInfo.HordeType.ATTACK_HORDE;

		private int _Position = default(int);

		private int _RemainHp = default(int);

		private int _RemainMp = default(int);

		private int _SkillId = default(int);

		private int _Profession = default(int);

		/// <summary>
		/// BuffList is created eagerly and never replaced, so it is never null. Entries are written
		/// unpacked, each with key byte 0x48 for tag 9.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _BuffList = new global::System.Collections.Generic.List<int>();
		private int _HpChange = default(int);

		private int _MpChange = default(int);

		private int _Hit = default(int);

		private int _HpHurt = default(int);

		private int _ImmuneHurt = default(int);

		private int _IsSkipFight = default(int);

		private int _IsBeCri = default(int);

		/// <summary>
		/// The list is initialized here and exposed without a setter. Callers add or clear entries
		/// but cannot swap in a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<game.service.data.StructTiggerBuff> _TiggerBuff = new global::System.Collections.Generic.List<game.service.data.StructTiggerBuff>();
		private int _Armor = default(int);

		private int _GodHpChange = default(int);

		public StructBattlefieldUserInfo() {
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RoleId {
			get {
				return _RoleId;
			}
			set {
				_RoleId = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string RoleName {
			get {
				return _RoleName;
			}
			set {
				_RoleName = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Horde", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(global::game.service.data.StructBattlefieldUserInfo.HordeType.ATTACK_HORDE)]
		public global::game.service.data.StructBattlefieldUserInfo.HordeType Horde {
			get {
				return _Horde;
			}
			set {
				_Horde = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Position {
			get {
				return _Position;
			}
			set {
				_Position = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"RemainHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RemainHp {
			get {
				return _RemainHp;
			}
			set {
				_RemainHp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"RemainMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RemainMp {
			get {
				return _RemainMp;
			}
			set {
				_RemainMp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int SkillId {
			get {
				return _SkillId;
			}
			set {
				_SkillId = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Profession {
			get {
				return _Profession;
			}
			set {
				_Profession = value;
			}
		}

		/// <summary>
		/// An empty list writes no bytes for tag 9, and a reader then leaves the list empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"BuffList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> BuffList {
			get {
				return _BuffList;
			}
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"HpChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HpChange {
			get {
				return _HpChange;
			}
			set {
				_HpChange = value;
			}
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"MpChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int MpChange {
			get {
				return _MpChange;
			}
			set {
				_MpChange = value;
			}
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Hit {
			get {
				return _Hit;
			}
			set {
				_Hit = value;
			}
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"HpHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HpHurt {
			get {
				return _HpHurt;
			}
			set {
				_HpHurt = value;
			}
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ImmuneHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ImmuneHurt {
			get {
				return _ImmuneHurt;
			}
			set {
				_ImmuneHurt = value;
			}
		}

		/// <summary>
		/// Tag 15 is the last field that fits a one-byte key: (15 &lt;&lt; 3) | 0 = 0x78.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"IsSkipFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int IsSkipFight {
			get {
				return _IsSkipFight;
			}
			set {
				_IsSkipFight = value;
			}
		}

		/// <summary>
		/// From tag 16 on, keys take two bytes, because 16 &lt;&lt; 3 = 128 does not fit in one
		/// varint byte. IsBeCri = 1 is written as 0x80 0x01 0x01, three bytes, against two bytes
		/// for a tag of 15 or lower.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"IsBeCri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int IsBeCri {
			get {
				return _IsBeCri;
			}
			set {
				_IsBeCri = value;
			}
		}

		/// <summary>
		/// Each element's key for tag 17 is (17 &lt;&lt; 3) | 2 = 138, written as 0x8A 0x01, so
		/// every buff record carries two key bytes plus its length byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, Name=@"TiggerBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game.service.data.StructTiggerBuff> TiggerBuff {
			get {
				return _TiggerBuff;
			}
		}

		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"Armor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Armor {
			get {
				return _Armor;
			}
			set {
				_Armor = value;
			}
		}

		/// <summary>
		/// Tag 19, two-byte key 0x98 0x01. It is skipped on write when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"GodHpChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int GodHpChange {
			get {
				return _GodHpChange;
			}
			set {
				_GodHpChange = value;
			}
		}

		/// <summary>
		/// Unknown fields read into one StructBattlefieldUserInfo stay with that instance, whether
		/// it sits in UserInfo or in EffectGroup.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// This HordeType repeats the numbering of StructFightRoleInitInfo.HordeType but is not
		/// interchangeable with it at compile time.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"HordeType")]
		public enum HordeType {

			[global::ProtoBuf.ProtoEnum(Name=@"ATTACK_HORDE", Value=1)]
			ATTACK_HORDE = 1,

			[global::ProtoBuf.ProtoEnum(Name=@"DEFEND_HORDE", Value=2)]
			DEFEND_HORDE = 2,
		}

	}

	/// <summary>
	/// Pairs one optional StructBattlefieldUserInfo with a list of the same type, and is the
	/// element type of StructRoundInfo.FightSetupGroup.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructFightInfo")]
	public class StructFightInfo : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// UserInfo starts as null and is skipped on write while null, so a reader sees null when
		/// tag 2 is absent. A present but all-default UserInfo is written as 0x12 0x00 and reads
		/// back as a non-null, empty instance, so absent and empty stay distinguishable.
		/// </summary>
		private game.service.data.StructBattlefieldUserInfo _UserInfo = null;
		/// <summary>
		/// The list is readonly and eager, so EffectGroup is never null even when the stream
		/// carries no tag 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<game.service.data.StructBattlefieldUserInfo> _EffectGroup = new global::System.Collections.Generic.List<game.service.data.StructBattlefieldUserInfo>();
		public StructFightInfo() {
		}

		/// <summary>
		/// Field numbering here starts at 2 and no member uses tag 1, so a field 1 arriving in the
		/// stream is kept in extensionObject rather than mapped to a property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public game.service.data.StructBattlefieldUserInfo UserInfo {
			get {
				return _UserInfo;
			}
			set {
				_UserInfo = value;
			}
		}

		/// <summary>
		/// Tag 3 is repeated. Every entry is a full StructBattlefieldUserInfo with its own nested
		/// lists, written length-delimited under key 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"EffectGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game.service.data.StructBattlefieldUserInfo> EffectGroup {
			get {
				return _EffectGroup;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// The outer record of the fight structure: a round number plus a list of StructFightInfo
	/// entries, each of which nests user info and its buff lists three levels down.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructRoundInfo")]
	public class StructRoundInfo : global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension extensionObject;
		private int _RoundNumber = default(int);

		/// <summary>
		/// The list is readonly and created eagerly, so FightSetupGroup is never null. Entries keep
		/// the order in which they were added.
		/// </summary>
		private readonly global::System.Collections.Generic.List<game.service.data.StructFightInfo> _FightSetupGroup = new global::System.Collections.Generic.List<game.service.data.StructFightInfo>();
		public StructRoundInfo() {
		}

		/// <summary>
		/// Round numbers are stored as given. Nothing here checks that they increase or are unique
		/// across StructRoundInfo instances.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoundNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RoundNumber {
			get {
				return _RoundNumber;
			}
			set {
				_RoundNumber = value;
			}
		}

		/// <summary>
		/// Each entry is length-prefixed, and its length includes the bytes of every nested
		/// UserInfo and EffectGroup record. protobuf-net computes these nested lengths when
		/// writing, and a reader can skip an entry by its length alone.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"FightSetupGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game.service.data.StructFightInfo> FightSetupGroup {
			get {
				return _FightSetupGroup;
			}
		}

		/// <summary>
		/// This is the same lazy unknown-field hook, scoped to this round record. Fields held by
		/// nested entries remain in those entries' own stores.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}
}
