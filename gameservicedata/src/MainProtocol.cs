/*
 * Declares protobuf-net contracts for the main game flows outside login: recharge records, VIP,
 * coin and experience pushes, buying coins and exchanging CD keys. Request classes carry only the
 * CharacterId, plus the key in the exchange request. Reply and push classes carry a string Result
 * flag and the numbers shown to the player. Every member is optional with a default, so zero
 * counts and empty strings are left off the wire and read back as their initializers. Tags
 * identify the members, not names or their order in the file, and each class keeps its own
 * extension store for tags it does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Recharge record request (140).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetPayRecorderData")]
    public class MsgGetPayRecorderData : IExtensible
    {
        /// <summary>
        /// The sole member. A CharacterId of 0 is not written, so a request for role 0 encodes as
        /// an empty message.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Keeps tags that this class does not declare, so a newer sender's extra fields survive a
        /// read and re-write. It is created only on demand.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 140.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetPayRecorderResult")]
    public class MsgGetPayRecorderResult : IExtensible
    {
        /// <summary>
        /// ResultInfo is one opaque string. Whatever the records hold must be packed into text by
        /// the sender and taken apart by the reader, because the contract gives it no structure.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultInfo = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultInfo", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultInfo { get { return _ResultInfo; } set { _ResultInfo = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// VIP push (139).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncVipExpResult")]
    public class MsgSyncVipExpResult : IExtensible
    {
        /// <summary>
        /// Result comes first at tag 1. The counters after it are independent ints, and nothing
        /// here checks that they agree with each other.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// The counts travel as varints. A count of 0 is omitted and reads back as 0, so the reader
        /// cannot tell zero from not sent.
        /// </summary>
        private int _BuyCoinTimes = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"BuyCoinTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuyCoinTimes { get { return _BuyCoinTimes; } set { _BuyCoinTimes = value; } }
        private int _FastFightTimes = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"FastFightTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FastFightTimes { get { return _FastFightTimes; } set { _FastFightTimes = value; } }
        private int _Level = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level { get { return _Level; } set { _Level = value; } }
        /// <summary>
        /// Exp and MaxExp are separate ints with no relation enforced. A MaxExp of 0 is omitted
        /// like any default, so a reader dividing Exp by MaxExp must handle a zero divisor.
        /// </summary>
        private int _Exp = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp { get { return _Exp; } set { _Exp = value; } }
        private int _MaxExp = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"MaxExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxExp { get { return _MaxExp; } set { _MaxExp = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Coin push (109).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncRoleCoinResult")]
    public class MsgSyncRoleCoinResult : IExtensible
    {
        /// <summary>
        /// Coin is a 32-bit signed int, so the largest total this push can carry is 2147483647.
        /// </summary>
        private int _Coin = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Experience push (108).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncRoleExpResult")]
    public class MsgSyncRoleExpResult : IExtensible
    {
        /// <summary>
        /// For example, Exp 450 with MaxExp 1000 writes two varint fields, while Exp 0 with MaxExp
        /// 1000 writes only tag 2.
        /// </summary>
        private int _Exp = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp { get { return _Exp; } set { _Exp = value; } }
        private int _MaxExp = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"MaxExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxExp { get { return _MaxExp; } set { _MaxExp = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Buy coins with yuanbao (505).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgBuyCoinData")]
    public class MsgBuyCoinData : IExtensible
    {
        /// <summary>
        /// The only member. With CharacterId 0 the request is empty on the wire.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 505: the coins got and the times bought today.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgBuyCoinResult")]
    public class MsgBuyCoinResult : IExtensible
    {
        /// <summary>
        /// Result is the string flag. When the numeric fields stay 0 they are omitted, leaving only
        /// Result and ResultMsg on the wire.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// BuyGetCoin is the amount gained by this purchase, and BuyCoinTimes is the running count.
        /// For example, after the third purchase it reads 3, whatever coin amount each purchase
        /// gave.
        /// </summary>
        private int _BuyGetCoin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"BuyGetCoin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuyGetCoin { get { return _BuyGetCoin; } set { _BuyGetCoin = value; } }
        private int _BuyCoinTimes = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"BuyCoinTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuyCoinTimes { get { return _BuyCoinTimes; } set { _BuyCoinTimes = value; } }
        private string _ResultMsg = "";
        [ProtoMember(4, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Exchange a CD key (1010).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgConvertCDKeyData")]
    public class MsgConvertCDKeyData : IExtensible
    {
        /// <summary>
        /// CDKey is sent exactly as set. The contract does not trim it or change its case.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private string _CDKey = "";
        [ProtoMember(2, IsRequired = false, Name = @"CDKey", DataFormat = DataFormat.Default), DefaultValue("")]
        public string CDKey { get { return _CDKey; } set { _CDKey = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 1010; the reward comes by mail.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgConvertCDKeyResult")]
    public class MsgConvertCDKeyResult : IExtensible
    {
        /// <summary>
        /// Both members are strings. An empty reply therefore decodes with Result and ResultMsg
        /// both empty, which the reader cannot treat as either success or a reason.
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
}
