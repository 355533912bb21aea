/*
 * Defines the protobuf-net message contracts that carry a guild battle's state. A top-level record
 * holds round counters and flags plus a list of screens, and each screen holds a list of guild
 * sides with their hp and attack figures. Ownership runs only downward: StructGuildFightData owns
 * its screens, each screen owns its members, and no type refers back to its parent. Every scalar
 * is an optional int or string that is skipped on write when it equals its declared default, so a
 * reader sees zero or an empty string for anything absent. Each class keeps unrecognised fields in
 * its extension object, so data from newer peers survives a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.service.data
{
  /// <summary>
  /// Whole guild battle state: round counters and flags at the top, and per-screen detail in
  /// FightGuildScreens.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGuildFightData")]
  public class StructGuildFightData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields whose tags this contract does not declare. It stays null until
    /// GetExtensionObject is asked to create it, and protobuf-net writes its contents back out when
    /// serializing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire; renumbering breaks older
    /// peers.
    /// </summary>
    private int _FightRound = 0;
    /// <summary>
    /// TwosComplement writes negative values as ten-byte varints; a switch to ZigZag would change
    /// the encoding and break older peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FightRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightRound
    {
      get { return _FightRound; }
      set { _FightRound = value; }
    }

    private int _FightOver = 0;
    /// <summary>
    /// Declared as an int rather than a bool, so any value the sender chose passes through
    /// unchanged. Zero matches the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FightOver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightOver
    {
      get { return _FightOver; }
      set { _FightOver = value; }
    }


    private int _FightPeriod = 0;
    /// <summary>
    /// The setter accepts any int; no range is checked anywhere in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightPeriod
    {
      get { return _FightPeriod; }
      set { _FightPeriod = value; }
    }

    private int _FightRoundTimes = 0;
    /// <summary>
    /// Tag 4 with the varint wire type gives the key byte (4 &lt;&lt; 3) | 0 = 0x20. A value of 300
    /// follows as the bytes 0xAC 0x02, and a value of 0 writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightRoundTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightRoundTimes
    {
      get { return _FightRoundTimes; }
      set { _FightRoundTimes = value; }
    }

    private int _FightStart = 0;
    /// <summary>
    /// Decoding a message without tag 5 leaves this at 0, so an absent field and an explicit zero
    /// look the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightStart
    {
      get { return _FightStart; }
      set { _FightStart = value; }
    }

    /// <summary>
    /// Read-only and created at construction, so it is never null; protobuf-net adds decoded items
    /// to this same list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightScreen> _FightGuildScreens = new global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightScreen>();
    /// <summary>
    /// Repeated message field. Each screen is written as its own tag 6 entry with key byte (6
    /// &lt;&lt; 3) | 2 = 0x32, followed by a length prefix and the screen's bytes. List order is
    /// therefore the wire order, and decoding appends entries in that same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"FightGuildScreens", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightScreen> FightGuildScreens
    {
      // There is no setter, so callers change the contents with Clear and Add rather than
      // assigning a new list.
      get { return _FightGuildScreens; }
    }

    /// <summary>
    /// Explicit interface member called by protobuf-net. With createIfMissing set to false, it
    /// returns null if no unknown fields have been kept.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One guild's side in a screen, carrying its current and maximum hp, attack and the last hp
    /// change.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGuildFightMember")]
    public class StructGuildFightMember : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      private int _GuildId = 0;
      /// <summary>
      /// Tag numbers are scoped to each message, so tag 1 here does not clash with tag 1 in the
      /// outer or screen contracts.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int GuildId
      {
        get { return _GuildId; }
        set { _GuildId = value; }
      }

      private string _GuildName = "";
      /// <summary>
      /// Length-delimited field: key byte 0x12, then the UTF-8 byte count and the bytes. An empty
      /// name matches the default and is omitted.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string GuildName
      {
        get { return _GuildName; }
        set { _GuildName = value; }
      }

      private int _FightResult = 0;
      /// <summary>
      /// Stored as a raw int. This class defines no meaning for its values and does not check them.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightResult
      {
        get { return _FightResult; }
        set { _FightResult = value; }
      }

      private int _FightGroupId = 0;
      /// <summary>
      /// Nothing here compares this with the FightGroupId of the screen that holds the member.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightGroupId
      {
        get { return _FightGroupId; }
        set { _FightGroupId = value; }
      }

      /// <summary>
      /// No relation between FightHp and FightMaxHp is enforced here; the sender decides both.
      /// </summary>
      private int _FightHp = 0;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightHp
      {
        get { return _FightHp; }
        set { _FightHp = value; }
      }

      private int _FightMaxHp = 0;
      /// <summary>
      /// A maximum of 0 is a legal value and is simply not written. Any ratio a caller computes
      /// against it must handle zero itself.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"FightMaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightMaxHp
      {
        get { return _FightMaxHp; }
        set { _FightMaxHp = value; }
      }

      private int _FightAtk = 0;
      /// <summary>
      /// Like the other counters, a value of 0 cannot be told apart from a missing field after
      /// decoding.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FightAtk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightAtk
      {
        get { return _FightAtk; }
        set { _FightAtk = value; }
      }

      /// <summary>
      /// Signed, so a change can be negative; this contract sets no sign convention.
      /// </summary>
      private int _FightChangeHp = 0;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"FightChangeHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightChangeHp
      {
        get { return _FightChangeHp; }
        set { _FightChangeHp = value; }
      }

      /// <summary>
      /// Same extension hook as the outer class, kept separately for each member so unknown fields
      /// stay with the entry they arrived in.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One battle screen with its own round, status and the guilds fighting on it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGuildFightScreen")]
    public class StructGuildFightScreen : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      private int _FightRound = 0;
      /// <summary>
      /// Uses the same tag 1 and name as the outer FightRound but is a separate field of the screen
      /// message. Nothing here keeps the two values in step.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FightRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightRound
      {
        get { return _FightRound; }
        set { _FightRound = value; }
      }

      /// <summary>
      /// Always present and empty by default; a decoded message only appends what arrived.
      /// </summary>
      private readonly global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightMember> _FightGuild = new global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightMember>();
      /// <summary>
      /// Each member is written as a nested message. A member whose fields are all zero or empty
      /// still writes an entry with an empty body (key 0x12, length 0), so it keeps its place in
      /// the list.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"FightGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<StructGuildFightData.StructGuildFightMember> FightGuild
      {
        get { return _FightGuild; }
      }

      private int _FightScreenId = 0;
      /// <summary>
      /// An id of 0 is omitted on the wire. Any lookup by screen id therefore treats 0 like an
      /// unset value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightScreenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightScreenId
      {
        get { return _FightScreenId; }
        set { _FightScreenId = value; }
      }

      private int _FightGroupId = 0;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightGroupId
      {
        get { return _FightGroupId; }
        set { _FightGroupId = value; }
      }

      private int _FightStatus = 0;
      /// <summary>
      /// Stored as a raw int with no enumeration behind it in this contract, so any value
      /// round-trips.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightStatus
      {
        get { return _FightStatus; }
        set { _FightStatus = value; }
      }

      private int _FightRoundTimes = 0;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"FightRoundTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightRoundTimes
      {
        get { return _FightRoundTimes; }
        set { _FightRoundTimes = value; }
      }

      private int _FightRounds = 0;
      /// <summary>
      /// FightRounds (tag 7) and FightRoundTimes (tag 6) are separate fields despite their similar
      /// names. Renaming either one leaves its tag, and therefore its wire data, unchanged.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FightRounds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int FightRounds
      {
        get { return _FightRounds; }
        set { _FightRounds = value; }
      }

      /// <summary>
      /// Gives each screen its own extension store, separate from the members it contains.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
