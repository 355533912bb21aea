/*
 * Declares protobuf-net contracts for mining: fetching a role's mines, starting a miner,
 * harvesting, clearing the wait and bombing a mine. Each request names the role by CharacterId
 * and, apart from the fetch, the mine or bomb it acts on. Each reply after the fetch returns a
 * Result flag with a reason. The start, harvest and clear replies also carry a StructChaMiningInfo
 * with the mine state after the call. Collection members are read-only lists that protobuf-net
 * fills in place, and every scalar is optional with a default that is left off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Asks for the role's mines and miners (7100).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetMineInfoData")]
    public class MsgGetMineInfoData : IExtensible
    {
        /// <summary>
        /// The sole member. A CharacterId of 0 is not written, so such a request is an empty
        /// message.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The role's mines and miners.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetMineInfoResult")]
    public class MsgGetMineInfoResult : IExtensible
    {
        /// <summary>
        /// The fetch reply has no Result field, so MiningInfo is its whole payload. If the sender
        /// leaves it null, tag 1 is absent and the reader gets null.
        /// </summary>
        private StructChaMiningInfo _MiningInfo = null;
        [ProtoMember(1, IsRequired = false, Name = @"MiningInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructChaMiningInfo MiningInfo { get { return _MiningInfo; } set { _MiningInfo = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sets a free miner to the mine MineId for the duration MineTimeType (7102).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgStartMineData")]
    public class MsgStartMineData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// MineId names the mine and MineTimeType selects a duration by code. Both are plain
        /// varints, and a 0 in either is not written and reads back as 0.
        /// </summary>
        private int _MineId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"MineId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineId { get { return _MineId; } set { _MineId = value; } }
        private int _MineTimeType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"MineTimeType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineTimeType { get { return _MineTimeType; } set { _MineTimeType = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result is "TRUE" or "FALSE" with ResultMsg telling why; MiningInfo as it is now.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgStartMineResult")]
    public class MsgStartMineResult : IExtensible
    {
        /// <summary>
        /// The documented flag values here are upper case. Comparisons must use that exact text or
        /// ignore case.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Null unless the sender sets it. When present it has the same shape as the MiningInfo in
        /// the fetch reply.
        /// </summary>
        private StructChaMiningInfo _MiningInfo = null;
        [ProtoMember(3, IsRequired = false, Name = @"MiningInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructChaMiningInfo MiningInfo { get { return _MiningInfo; } set { _MiningInfo = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Collects what the mine MineId has brought up (7103).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgHarvestMineData")]
    public class MsgHarvestMineData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Only the mine is named; nothing here picks which items to collect.
        /// </summary>
        private int _MineId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"MineId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineId { get { return _MineId; } set { _MineId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result and MiningInfo as for starting; GetMine is what went into the bag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgHarvestMineResult")]
    public class MsgHarvestMineResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private StructChaMiningInfo _MiningInfo = null;
        [ProtoMember(3, IsRequired = false, Name = @"MiningInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructChaMiningInfo MiningInfo { get { return _MiningInfo; } set { _MiningInfo = value; } }
        /// <summary>
        /// Read-only and created with the object, so it is never null. protobuf-net adds each tag-4
        /// entry to this list on read, and reading into an instance that already holds entries
        /// appends rather than replaces. An empty list writes nothing.
        /// </summary>
        private readonly List<StructGetMine> _GetMine = new List<StructGetMine>();
        /// <summary>
        /// No IsRequired or DefaultValue here, because repeated members have no default. With no
        /// setter, the list can only be filled through Add.
        /// </summary>
        [ProtoMember(4, Name = @"GetMine", DataFormat = DataFormat.Default)]
        public List<StructGetMine> GetMine { get { return _GetMine; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ends the mining of MineId at once, for yuanbao (7104).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgClearTimeMineData")]
    public class MsgClearTimeMineData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// MineId at tag 2, as in the harvest request. If left at 0 it is omitted and reads back as
        /// 0.
        /// </summary>
        private int _MineId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"MineId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineId { get { return _MineId; } set { _MineId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result and MiningInfo as for starting.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgClearTimeMineResult")]
    public class MsgClearTimeMineResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Same contract as in the start reply: null when the sender does not set it.
        /// </summary>
        private StructChaMiningInfo _MiningInfo = null;
        [ProtoMember(3, IsRequired = false, Name = @"MiningInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructChaMiningInfo MiningInfo { get { return _MiningInfo; } set { _MiningInfo = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses a bomb on a mine: BombId is the CMiningBomb row, bomb item id * 100 + (mine id - 10000000) (7105).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgBombMineData")]
    public class MsgBombMineData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Worked example of the packing: bomb item 501 on mine 10000003 gives 501 * 100 +
        /// (10000003 - 10000000) = 50103. The offset stays apart from the item only while it is 0
        /// to 99, that is for mine ids 10000000 to 10000099. Item ids of 21474837 and up overflow
        /// int once multiplied by 100.
        /// </summary>
        private int _BombId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"BombId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BombId { get { return _BombId; } set { _BombId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result as for starting; LootInfo is what went into the bag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgBombMineResult")]
    public class MsgBombMineResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg follow the same string-flag form as the other mining replies. There
        /// is no MiningInfo member, so this reply does not report the mine state.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Same list rules as GetMine: never null, filled in place on read, and empty when no tag-3
        /// entries were sent.
        /// </summary>
        private readonly List<StructLootInfo> _LootInfo = new List<StructLootInfo>();
        [ProtoMember(3, Name = @"LootInfo", DataFormat = DataFormat.Default)]
        public List<StructLootInfo> LootInfo { get { return _LootInfo; } }
        /// <summary>
        /// Keeps tags that this class does not declare, so they survive a read and re-write. It is
        /// created only when protobuf-net asks for it.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
