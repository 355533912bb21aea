/*
 * Declares the protobuf-net contracts for shop traffic: a request for a shop's goods with its list
 * reply, and a purchase request with its outcome reply. ShopType appears in all four classes, so
 * every reply names the shop it belongs to without the receiver having to keep the request. As
 * elsewhere, each field is identified only by its tag number, and each class keeps an IExtension
 * slot for unknown fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Asks for the goods of a shop (501).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgShopData")]
    public class MsgShopData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// ShopType selects the shop. Its default 0 is not written, so shop 0 and an unset type
        /// read back the same.
        /// </summary>
        private int _ShopType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ShopType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ShopType { get { return _ShopType; } set { _ShopType = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The goods of the shop ShopType.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgShopResult")]
    public class MsgShopResult : IExtensible
    {
        /// <summary>
        /// The reply echoes ShopType under tag 2. This lets a receiver with several shop lists open
        /// match these goods to one of them.
        /// </summary>
        private int _ShopType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ShopType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ShopType { get { return _ShopType; } set { _ShopType = value; } }
        /// <summary>
        /// Goods travel in tag 3, each as a length-delimited StructShopItemInfo record. The list is
        /// readonly and pre-built, so a shop with no goods yields an empty list, not null.
        /// </summary>
        private readonly List<StructShopItemInfo> _ShopItemInfo = new List<StructShopItemInfo>();
        [ProtoMember(3, Name = @"ShopItemInfo", DataFormat = DataFormat.Default)]
        public List<StructShopItemInfo> ShopItemInfo { get { return _ShopItemInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Buys the entry Id of a shop (502).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgShopBuyData")]
    public class MsgShopBuyData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private int _ShopType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ShopType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ShopType { get { return _ShopType; } set { _ShopType = value; } }
        /// <summary>
        /// Id is the entry to buy within the shop ShopType, so the goods are named by the pair, not
        /// by Id alone.
        /// </summary>
        private int _Id = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Id { get { return _Id; } set { _Id = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result is "TRUE" or "FALSE" with ResultMsg telling why.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgShopBuyResult")]
    public class MsgShopBuyResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// ShopType comes back in tag 3, after the two result strings, so the reply states which
        /// shop the purchase was made in.
        /// </summary>
        private int _ShopType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ShopType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ShopType { get { return _ShopType; } set { _ShopType = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
