/*
 * Defines protobuf-net message contracts for game data: arena ranking, award and mail items, mail
 * with attached contents, god-beast progression, beast-related counters, ranking rows, activity
 * results and guild member rows. Every class only holds data. Fields default to zero, empty string
 * or null, and protobuf-net reads and writes them by the numeric tag on each ProtoMember, so tags
 * rather than property names define the wire layout. Some messages nest others: StructMail holds a
 * StructMailContain with a list of StructMailItem, and StructRoleGodBeast holds four
 * StructGodBeast, each with a StructGodBeastAttribute. The serializer walks these references
 * recursively, and each class keeps an extension slot so unknown fields survive a read-then-write
 * round trip.
 */
namespace game.service.data
{
	/// <summary>
	/// Carries one arena ranking together with the opponent's role data; because Enemy is a nested
	/// message that may be absent, a decoded instance can have a ranking but a null Enemy.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrucRoleAthleticRankingInfo")]
	public class StrucRoleAthleticRankingInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Storage for unknown fields, which protobuf-net fills during deserialization and writes
		/// back on serialization; it stays null until the library asks for it with createIfMissing
		/// true, so instances that never saw unknown data carry no extra allocation.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// Backing value starts at 0 to match the DefaultValue below; protobuf-net skips writing a
		/// field whose value equals its declared default, so a ranking of 0 produces no bytes and a
		/// reader gets 0 only through this initializer.
		/// </summary>
		private int _AthleticRanking = (int)0;
		/// <summary>
		/// TwosComplement is plain varint encoding: a ranking of 300 under tag 1 becomes key byte
		/// 0x08 followed by 0xAC 0x02, while any negative value costs ten bytes because it is
		/// sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AthleticRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int AthleticRanking
		{
			get { return _AthleticRanking; }
			set { _AthleticRanking = value; }
		}
		
		/// <summary>
		/// Null by default and when the field is missing from the input, and a null value is simply
		/// not written; consumers must check for null before reading the opponent's data.
		/// </summary>
		private StructRoleSimpleInfo _Enemy = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructRoleSimpleInfo))]
		public StructRoleSimpleInfo Enemy
		{
			get { return _Enemy; }
			set { _Enemy = value; }
		}
		/// <summary>
		/// Explicit interface hook through which protobuf-net reaches the extensionObject field;
		/// passing it by ref lets the helper create and store the extension lazily on first need,
		/// and every class here repeats this same member.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Describes one award entry; its three int fields use the same tags and encoding as
	/// StructMailItem, so bytes written from one class decode correctly as the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructAthleticAwardItem")]
	public class StructAthleticAwardItem : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _ItemTempletId = (int)0;
		/// <summary>
		/// Tag 1 here and tag 1 in every other message are independent; renumbering any tag breaks
		/// decoding of data written with the old number, whereas renaming the property does not
		/// change the bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemTempletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int ItemTempletId
		{
			get { return _ItemTempletId; }
			set { _ItemTempletId = value; }
		}
		
		/// <summary>
		/// A count of 5 is written as key 0x10 (tag 2, varint wire type) and value 0x05, two bytes
		/// in total; a count of 0 is omitted entirely.
		/// </summary>
		private int _Counts = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Counts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Counts
		{
			get { return _Counts; }
			set { _Counts = value; }
		}
		
		/// <summary>
		/// Third varint of the item alongside tags 1 and 2; an item whose three values are all 0
		/// encodes to zero bytes and still decodes as a valid object.
		/// </summary>
		private int _Quailty = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Quailty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Quailty
		{
			get { return _Quailty; }
			set { _Quailty = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One item attached to a mail, read from StructMailContain.MailItems; it holds no references
	/// to other objects, so the same instance placed in several lists would be serialized once per
	/// occurrence.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructMailItem")]
	public class StructMailItem : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _ItemTempletId = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemTempletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int ItemTempletId
		{
			get { return _ItemTempletId; }
			set { _ItemTempletId = value; }
		}
		
		private int _Counts = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Counts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Counts
		{
			get { return _Counts; }
			set { _Counts = value; }
		}
		
		private int _Quailty = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Quailty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Quailty
		{
			get { return _Quailty; }
			set { _Quailty = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Bundles what a mail delivers: three int amounts, a guild contribution value and a list of
	/// items. All scalar fields are omitted at 0, so a mail with only items encodes just the
	/// repeated tag 4 entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructMailContain")]
	public class StructMailContain : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// Amounts are signed ints with no checks here; a negative value is accepted and encoded in
		/// ten bytes.
		/// </summary>
		private int _Coin = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Coin
		{
			get { return _Coin; }
			set { _Coin = value; }
		}
		
		private int _Gold = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Gold
		{
			get { return _Gold; }
			set { _Gold = value; }
		}
		
		private int _AthleticPoint = (int)0;
		/// <summary>
		/// An amount of 150 under tag 3 writes key 0x18 then 0x96 0x01, since 150 needs two 7-bit
		/// varint groups.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AthleticPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int AthleticPoint
		{
			get { return _AthleticPoint; }
			set { _AthleticPoint = value; }
		}
		
		/// <summary>
		/// Readonly and created up front so the list is never null; protobuf-net has no setter to
		/// call, so it adds decoded entries to this existing list, and merging input into an
		/// already filled object appends rather than replaces.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StructMailItem> _MailItems = new global::System.Collections.Generic.List<StructMailItem>();
		/// <summary>
		/// Each item is written as its own tag 4 length-delimited record with key byte 0x22 ((4
		/// &lt;&lt; 3) | 2), in list order, and read back in that order; an empty list writes
		/// nothing, so no default marker is needed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"MailItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StructMailItem> MailItems
		{
			get { return _MailItems; }
		}
		
		/// <summary>
		/// Tag 5 follows the list's tag 4; readers accept fields in any order, so the position of
		/// members in the class body does not affect decoding.
		/// </summary>
		private int _GuildContribute = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GuildContribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int GuildContribute
		{
			get { return _GuildContribute; }
			set { _GuildContribute = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One mail entry: id, text fields, a read marker, optional attached contents and a time stored
	/// as text; code that grants attachments must treat a null MailContain as nothing attached.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructMail")]
	public class StructMail : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// An Id of 0 is not written, so the receiving side cannot tell it apart from a missing Id.
		/// </summary>
		private int _Id = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		
		/// <summary>
		/// Strings start as "" to match DefaultValue(""); an empty string is omitted on write, a
		/// null assigned here is not written either, and after a round trip that null comes back as
		/// "".
		/// </summary>
		private string _Title = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}
		
		private string _Sender = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Sender
		{
			get { return _Sender; }
			set { _Sender = value; }
		}
		
		private string _Content = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		
		/// <summary>
		/// Kept as an int rather than a bool, so any value is carried unchanged; only 0 is omitted
		/// on the wire.
		/// </summary>
		private int _IsRead = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int IsRead
		{
			get { return _IsRead; }
			set { _IsRead = value; }
		}
		
		/// <summary>
		/// The whole StructMailContain is nested as one length-delimited field under tag 6; if it
		/// is null nothing is written, and if the tag appears twice in the input the copies are
		/// merged, with MailItems entries from both appended.
		/// </summary>
		private StructMailContain _MailContain = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MailContain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructMailContain))]
		public StructMailContain MailContain
		{
			get { return _MailContain; }
			set { _MailContain = value; }
		}
		
		/// <summary>
		/// Stored as free text; nothing here parses it, so whatever string the writer set is passed
		/// through as is.
		/// </summary>
		private string _MailTime = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MailTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MailTime
		{
			get { return _MailTime; }
			set { _MailTime = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Holds an attribute entry for a god beast: a type code, an int flag and a min/max pair;
	/// nothing checks that MinValue is no greater than MaxValue or that HaveTwoValue is 0 or 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGodBeastAttribute")]
	public class StructGodBeastAttribute : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _Type = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		
		/// <summary>
		/// Any nonzero value is carried as written and 0 is left out of the encoding.
		/// </summary>
		private int _HaveTwoValue = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HaveTwoValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int HaveTwoValue
		{
			get { return _HaveTwoValue; }
			set { _HaveTwoValue = value; }
		}
		
		/// <summary>
		/// MinValue and MaxValue are independent varints; Min 10 and Max 20 under tags 3 and 4
		/// encode as 0x18 0x0A 0x20 0x14, four bytes.
		/// </summary>
		private int _MinValue = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MinValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int MinValue
		{
			get { return _MinValue; }
			set { _MinValue = value; }
		}
		
		private int _MaxValue = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MaxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int MaxValue
		{
			get { return _MaxValue; }
			set { _MaxValue = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Progression state of one beast: type, level, two experience values, an attribute block and a
	/// counter; no code here relates Level, Exp and LevelExp, so keeping them consistent is up to
	/// whoever sets them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGodBeast")]
	public class StructGodBeast : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// Identifies the beast by an int code; StructRoleGodBeast also separates beasts by field,
		/// so the two can disagree unless callers keep them in line.
		/// </summary>
		private int _GodBeastType = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GodBeastType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int GodBeastType
		{
			get { return _GodBeastType; }
			set { _GodBeastType = value; }
		}
		
		private int _Level = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		
		private int _Exp = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Exp
		{
			get { return _Exp; }
			set { _Exp = value; }
		}
		
		private int _LevelExp = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LevelExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int LevelExp
		{
			get { return _LevelExp; }
			set { _LevelExp = value; }
		}
		
		/// <summary>
		/// Nested message that stays null when absent; it is written as a separate length-delimited
		/// record, so an Attribute with all-zero fields still costs two bytes (key 0x2A and length
		/// 0) while a null one costs nothing.
		/// </summary>
		private StructGodBeastAttribute _Attribute = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Attribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructGodBeastAttribute))]
		public StructGodBeastAttribute Attribute
		{
			get { return _Attribute; }
			set { _Attribute = value; }
		}
		
		/// <summary>
		/// A plain int counter, default 0 and omitted when zero; nothing here caps it.
		/// </summary>
		private int _EatItemETimes = (int)0;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"EatItemETimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int EatItemETimes
		{
			get { return _EatItemETimes; }
			set { _EatItemETimes = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Groups four god beasts of a role, one per fixed tag from 1 to 4; any of them may be null,
	/// unset or absent from the input, and is then left out when written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructRoleGodBeast")]
	public class StructRoleGodBeast : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// Each beast is its own tag, so adding another beast needs a new tag number rather than
		/// reuse of 1 to 4.
		/// </summary>
		private StructGodBeast _AzureDragon = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AzureDragon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructGodBeast))]
		public StructGodBeast AzureDragon
		{
			get { return _AzureDragon; }
			set { _AzureDragon = value; }
		}
		
		private StructGodBeast _WhiteTiger = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"WhiteTiger", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructGodBeast))]
		public StructGodBeast WhiteTiger
		{
			get { return _WhiteTiger; }
			set { _WhiteTiger = value; }
		}
		
		private StructGodBeast _VermilionBird = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"VermilionBird", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructGodBeast))]
		public StructGodBeast VermilionBird
		{
			get { return _VermilionBird; }
			set { _VermilionBird = value; }
		}
		
		private StructGodBeast _BlackTortoise = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"BlackTortoise", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(StructGodBeast))]
		public StructGodBeast BlackTortoise
		{
			get { return _BlackTortoise; }
			set { _BlackTortoise = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Eight ints for a beast feature, none with range checks; seven default to 0, while
	/// BeastBossStats defaults to 1, which changes how its absence is read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructBeastFam")]
	public class StructBeastFam : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _BeastFamTimes = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BeastFamTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastFamTimes
		{
			get { return _BeastFamTimes; }
			set { _BeastFamTimes = value; }
		}
		
		private int _BeastRefreshTimes = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BeastRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastRefreshTimes
		{
			get { return _BeastRefreshTimes; }
			set { _BeastRefreshTimes = value; }
		}
		
		private int _BeastFreeRefreshTime = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BeastFreeRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastFreeRefreshTime
		{
			get { return _BeastFreeRefreshTime; }
			set { _BeastFreeRefreshTime = value; }
		}
		
		private int _BeastRefreshId = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"BeastRefreshId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastRefreshId
		{
			get { return _BeastRefreshId; }
			set { _BeastRefreshId = value; }
		}
		
		private int _BeastSummonId = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"BeastSummonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastSummonId
		{
			get { return _BeastSummonId; }
			set { _BeastSummonId = value; }
		}
		
		private int _BeastBossRemindHp = (int)0;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"BeastBossRemindHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastBossRemindHp
		{
			get { return _BeastBossRemindHp; }
			set { _BeastBossRemindHp = value; }
		}
		
		private int _BeastBossFightTime = (int)0;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BeastBossFightTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int BeastBossFightTime
		{
			get { return _BeastBossFightTime; }
			set { _BeastBossFightTime = value; }
		}
		
		/// <summary>
		/// Initializer and DefaultValue both say 1 and must stay equal: protobuf-net omits the
		/// field when the value is 1 and the reader relies on this initializer to restore it, so
		/// setting 0 writes key 0x40 and 0x00 explicitly while setting 1 writes nothing.
		/// </summary>
		private int _BeastBossStats = (int)1;
		/// <summary>
		/// A peer decoding with a schema whose default for tag 8 is 0 would read a missing field as
		/// 0 instead of 1, so both sides need the same default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BeastBossStats", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)1)]
		public int BeastBossStats
		{
			get { return _BeastBossStats; }
			set { _BeastBossStats = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One row of a ranking list: position, name, ranked value and some role traits; nothing here
	/// ties Ranking to RankingValue or ensures either is unique.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructRankingInfo")]
	public class StructRankingInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// A Ranking of 0 is omitted on write, so a reader cannot distinguish position 0 from an
		/// absent field.
		/// </summary>
		private int _Ranking = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Ranking
		{
			get { return _Ranking; }
			set { _Ranking = value; }
		}
		
		/// <summary>
		/// Protobuf strings are UTF-8 in a length-delimited field, so a name with multibyte
		/// characters takes more bytes than its C# Length.
		/// </summary>
		private string _CharacterName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CharacterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string CharacterName
		{
			get { return _CharacterName; }
			set { _CharacterName = value; }
		}
		
		private int _RankingValue = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RankingValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int RankingValue
		{
			get { return _RankingValue; }
			set { _RankingValue = value; }
		}
		
		private int _RoleLevel = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int RoleLevel
		{
			get { return _RoleLevel; }
			set { _RoleLevel = value; }
		}
		
		private int _Profession = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Profession
		{
			get { return _Profession; }
			set { _Profession = value; }
		}
		
		private int _Sex = (int)0;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One participant's outcome in an activity: rank, ranking value, character id and name, plus
	/// two int traits; several fields overlap StructRankingInfo but sit under different tags, so
	/// the two messages are not interchangeable on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructActivityResultInfo")]
	public class StructActivityResultInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _Ranking = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Ranking
		{
			get { return _Ranking; }
			set { _Ranking = value; }
		}
		
		private int _RankingValue = (int)0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RankingValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int RankingValue
		{
			get { return _RankingValue; }
			set { _RankingValue = value; }
		}
		
		/// <summary>
		/// A signed 32-bit id; a negative value is accepted without checks and encoded in ten
		/// bytes.
		/// </summary>
		private int _CharacterId = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		
		private int _CharacterSex = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CharacterSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int CharacterSex
		{
			get { return _CharacterSex; }
			set { _CharacterSex = value; }
		}
		
		/// <summary>
		/// Passed through as an int with no interpretation in this class.
		/// </summary>
		private int _CharacterPre = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CharacterPre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int CharacterPre
		{
			get { return _CharacterPre; }
			set { _CharacterPre = value; }
		}
		
		private string _CharacterName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"CharacterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string CharacterName
		{
			get { return _CharacterName; }
			set { _CharacterName = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Wraps the result rows so they travel as a single message with one repeated field, tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructActivityResult")]
	public class StructActivityResult : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		/// <summary>
		/// Never null and get-only; decoded rows are appended in input order, so merging a second
		/// payload into the same instance without clearing it mixes old and new rows.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StructActivityResultInfo> _ActivityResults = new global::System.Collections.Generic.List<StructActivityResultInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"ActivityResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StructActivityResultInfo> ActivityResults
		{
			get { return _ActivityResults; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One guild member row: identity, level and traits, guild job and contribution, power, online
	/// flag and an offline value; all fields are optional scalars or a string, so a fully empty row
	/// still decodes without error.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGuildMemberInfo")]
	public class StructGuildMemberInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		
		private int _CharacterId = (int)0;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}
		
		private string _RoleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string RoleName
		{
			get { return _RoleName; }
			set { _RoleName = value; }
		}
		
		private int _RoleLevel = (int)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int RoleLevel
		{
			get { return _RoleLevel; }
			set { _RoleLevel = value; }
		}
		
		private int _Profession = (int)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Profession
		{
			get { return _Profession; }
			set { _Profession = value; }
		}
		
		private int _Sex = (int)0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		
		/// <summary>
		/// An int code with no enumeration here; any value passes through unchanged.
		/// </summary>
		private int _GuildJob = (int)0;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GuildJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int GuildJob
		{
			get { return _GuildJob; }
			set { _GuildJob = value; }
		}
		
		private int _GuildContribute = (int)0;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GuildContribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int GuildContribute
		{
			get { return _GuildContribute; }
			set { _GuildContribute = value; }
		}
		
		private int _FightPower = (int)0;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"FightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int FightPower
		{
			get { return _FightPower; }
			set { _FightPower = value; }
		}
		
		/// <summary>
		/// An int flag rather than a bool; nothing ties it to OfflineTime, so a row can be marked
		/// online and still carry an offline value.
		/// </summary>
		private int _OnlineFlg = (int)0;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"OnlineFlg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int OnlineFlg
		{
			get { return _OnlineFlg; }
			set { _OnlineFlg = value; }
		}
		
		/// <summary>
		/// Held in 32 bits and encoded as a varint; this class defines no unit and copies the value
		/// through without conversion.
		/// </summary>
		private int _OfflineTime = (int)0;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"OfflineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int OfflineTime
		{
			get { return _OfflineTime; }
			set { _OfflineTime = value; }
		}
		/// <summary>
		/// Same lazy extension hook as the other contracts; unknown tags in a guild member row,
		/// such as fields from a newer schema, are kept here and written out again when the row is
		/// serialized.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
