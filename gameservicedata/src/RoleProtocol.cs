/*
 * Declares the protobuf-net message contracts the game service exchanges about a role. Request
 * classes carry the caller's CharacterId plus any target. Result classes carry outcome strings,
 * counters and repeated lists of entry types declared elsewhere. None of the classes holds logic:
 * the serializer reads the ProtoMember attributes, so each tag number, not the property name,
 * identifies a field on the wire. Requests and replies pair up by the numbers in their summaries,
 * and StructRoleSimpleInfo is reused by the team fight messages. Every class keeps an IExtension
 * slot so fields it does not declare survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// The roles of the player (105): the role and its ghosts.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetRolesInfoData")]
    public class MsgGetRolesInfoData : IExtensible
    {
        /// <summary>
        /// CharacterId is the caller's role. It is optional with a default of 0, so it is left out
        /// of the encoded message when it is 0, and a receiver can't tell an unset id from role 0.
        /// </summary>
        private int _CharacterId = default(int);
        /// <summary>
        /// Field 1 is a plain varint (TwosComplement). For example, CharacterId 300 is written as
        /// the key byte 0x08 followed by 0xAC 0x02. A negative id takes ten bytes because the value
        /// is sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Holds fields read from the wire that this class has no member for. protobuf-net fills it
        /// while reading and writes it back out, so extra fields from a newer sender are not lost
        /// when the object is reserialized.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit implementation keeps this hook off the public surface. The slot is only
        /// allocated when the serializer asks with createIfMissing set to true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 105: one entry per role, the player's with PetId 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetRolesInfoResult")]
    public class MsgGetRolesInfoResult : IExtensible
    {
        /// <summary>
        /// The list is readonly and built at construction, so it is never null: a reply with no
        /// roles deserializes to an empty list. Decoding appends each repeated entry to this same
        /// instance, so merging a second payload into an existing object adds to the list rather
        /// than replacing it.
        /// </summary>
        private readonly List<MsgGetPetInfoResult> _RoleInfos = new List<MsgGetPetInfoResult>();
        /// <summary>
        /// Tag 2 with a message element type. Each MsgGetPetInfoResult is written as its own
        /// length-delimited record keyed 0x12, in list order, and the receiver rebuilds the list in
        /// that order.
        /// </summary>
        [ProtoMember(2, Name = @"RoleInfos", DataFormat = DataFormat.Default)]
        public List<MsgGetPetInfoResult> RoleInfos { get { return _RoleInfos; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Takes off the equip at EquipPosition (215): of the role (EquipType 1) or of the ghost PetId (EquipType 2).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgUndressEquipData")]
    public class MsgUndressEquipData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// EquipPosition is sent exactly as set. Nothing in this class checks it against a range of
        /// slots.
        /// </summary>
        private int _EquipPosition = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"EquipPosition", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EquipPosition { get { return _EquipPosition; } set { _EquipPosition = value; } }
        /// <summary>
        /// EquipType picks whose equip is taken off (1 or 2). Because 0 is the default and is not
        /// written, a request that never sets it reaches the receiver as 0, which matches neither
        /// case.
        /// </summary>
        private int _EquipType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"EquipType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EquipType { get { return _EquipType; } set { _EquipType = value; } }
        /// <summary>
        /// PetId only matters with EquipType 2. For the role's own equip it can stay 0, and then it
        /// costs nothing on the wire because the default is omitted.
        /// </summary>
        private int _PetId = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"PetId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetId { get { return _PetId; } set { _PetId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 215.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgUndressEquipResult")]
    public class MsgUndressEquipResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg are strings under tags 1 and 2. Unlike the int fields they are
        /// length-delimited, so each value that is written costs its UTF-8 bytes plus a key byte
        /// and a length prefix.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A skill of the role and its level.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructSkillInfo")]
    public class StructSkillInfo : IExtensible
    {
        /// <summary>
        /// SkillId and SkillLevel are independent optional ints. An entry with level 0 encodes only
        /// its SkillId, and one with both at 0 encodes as zero bytes, yet it still appears as an
        /// element of the enclosing Skills list.
        /// </summary>
        private int _SkillId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"SkillId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SkillId { get { return _SkillId; } set { _SkillId = value; } }
        private int _SkillLevel = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"SkillLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SkillLevel { get { return _SkillLevel; } set { _SkillLevel = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The role's skills (106).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetSkillsData")]
    public class MsgGetSkillsData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 106.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetSkillsResult")]
    public class MsgGetSkillsResult : IExtensible
    {
        /// <summary>
        /// Like RoleInfos, this list is readonly and sits under tag 2, so an empty skill list sends
        /// nothing and reads back empty, never null.
        /// </summary>
        private readonly List<StructSkillInfo> _Skills = new List<StructSkillInfo>();
        [ProtoMember(2, Name = @"Skills", DataFormat = DataFormat.Default)]
        public List<StructSkillInfo> Skills { get { return _Skills; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The role's arena place and its opponents (3700).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetAthleticInfoData")]
    public class MsgGetAthleticInfoData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 3700: the rank, the tries left today and the opponents.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetAthleticInfoResult")]
    public class MsgGetAthleticInfoResult : IExtensible
    {
        /// <summary>
        /// AthleticRanking and Surplustimes use tags 3 and 4. The receiver matches on tags, so
        /// renumbering them breaks readers built from the current numbers.
        /// </summary>
        private int _AthleticRanking = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"AthleticRanking", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int AthleticRanking { get { return _AthleticRanking; } set { _AthleticRanking = value; } }
        /// <summary>
        /// A Surplustimes of 0 is not written, so "no tries left" reads back the same as an unset
        /// field. For example, rank 12 with 0 tries encodes only 0x18 0x0C, aside from any Enemys
        /// entries.
        /// </summary>
        private int _Surplustimes = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Surplustimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Surplustimes { get { return _Surplustimes; } set { _Surplustimes = value; } }
        /// <summary>
        /// Opponents travel under tag 5, each as a length-delimited StrucRoleAthleticRankingInfo
        /// record. The list keeps the order in which they were sent.
        /// </summary>
        private readonly List<StrucRoleAthleticRankingInfo> _Enemys = new List<StrucRoleAthleticRankingInfo>();
        [ProtoMember(5, Name = @"Enemys", DataFormat = DataFormat.Default)]
        public List<StrucRoleAthleticRankingInfo> Enemys { get { return _Enemys; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another player's role (3703).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetOtherUserInfoData")]
    public class MsgGetOtherUserInfoData : IExtensible
    {
        /// <summary>
        /// CharacterId is the asker and OtherId the role being looked at. They travel as
        /// independent varints under tags 1 and 2, so OtherId 5 adds 0x10 0x05 after the asker's
        /// id.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private int _OtherId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"OtherId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int OtherId { get { return _OtherId; } set { _OtherId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 3703: the role and its worn equips.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetOtherUserInfoResult")]
    public class MsgGetOtherUserInfoResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// RoleInfo defaults to null, and a null member is not written. A reply without a role
        /// therefore reads back with RoleInfo null, and callers must check it before using it.
        /// </summary>
        private StructRoleSimpleInfo _RoleInfo = null;
        [ProtoMember(3, IsRequired = false, Name = @"RoleInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructRoleSimpleInfo RoleInfo { get { return _RoleInfo; } set { _RoleInfo = value; } }
        /// <summary>
        /// Worn equips are sent as repeated tag 4 entries of SturctItemInfo. The list is readonly
        /// and pre-built, so it is empty rather than null when none are sent.
        /// </summary>
        private readonly List<SturctItemInfo> _EquipmentInfo = new List<SturctItemInfo>();
        [ProtoMember(4, Name = @"EquipmentInfo", DataFormat = DataFormat.Default)]
        public List<SturctItemInfo> EquipmentInfo { get { return _EquipmentInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The role's place in the hero tower (4508).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetFightTowerData")]
    public class MsgGetFightTowerData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4508; HasGetReward is 1 once the passed floors' reward is taken.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetFightTowerResult")]
    public class MsgGetFightTowerResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// CurrentTowerLayer and MaxCanFightTowerLayer are separate counters under tags 2 and 3.
        /// Nothing in this class ties one to the other.
        /// </summary>
        private int _CurrentTowerLayer = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CurrentTowerLayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CurrentTowerLayer { get { return _CurrentTowerLayer; } set { _CurrentTowerLayer = value; } }
        private int _MaxCanFightTowerLayer = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"MaxCanFightTowerLayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxCanFightTowerLayer { get { return _MaxCanFightTowerLayer; } set { _MaxCanFightTowerLayer = value; } }
        /// <summary>
        /// HasGetReward is an int used as a flag. When it is 1 it adds the bytes 0x20 0x01. When it
        /// is 0 it is omitted entirely.
        /// </summary>
        private int _HasGetReward = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"HasGetReward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int HasGetReward { get { return _HasGetReward; } set { _HasGetReward = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Takes the reward of the passed floors (4513) or sweeps up to the best floor (4514).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgTowerRewardData")]
    public class MsgTowerRewardData : IExtensible
    {
        /// <summary>
        /// The class holds only CharacterId, so nothing in the payload itself tells the reward
        /// request apart from the sweep request.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4513 and 4514.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgTowerRewardResult")]
    public class MsgTowerRewardResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Exp and Coin are the amounts granted. Both default to 0 and are omitted at 0, so a reply
        /// with no gain carries only its strings.
        /// </summary>
        private int _Exp = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp { get { return _Exp; } set { _Exp = value; } }
        private int _Coin = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The hero tower ranking (3702).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetTowerRankData")]
    public class MsgGetTowerRankData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 3702.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetTowerRankResult")]
    public class MsgGetTowerRankResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Ranking entries of StrucRoleFighTowerInfo go under tag 2 and are read back in the order
        /// they were sent. The list is readonly, so it is empty rather than null when no entries
        /// arrive.
        /// </summary>
        private readonly List<StrucRoleFighTowerInfo> _RankInfo = new List<StrucRoleFighTowerInfo>();
        [ProtoMember(2, Name = @"RankInfo", DataFormat = DataFormat.Default)]
        public List<StrucRoleFighTowerInfo> RankInfo { get { return _RankInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keeps the guide step reached (134) as the role's HelpId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSaveGuidePointData")]
    public class MsgSaveGuidePointData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// HelpId is the guide step to keep. Step 0 equals the default and is not written, so it
        /// can't be told apart from a request that left HelpId unset.
        /// </summary>
        private int _HelpId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"HelpId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int HelpId { get { return _HelpId; } set { _HelpId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
