/*
 * Defines the protobuf-net wire contracts for bag exchanges: listing the bag, change pushes, using
 * or wearing, selling and extending, plus loot and mine entries. Each Data class is a request and
 * each Result class a reply or push, matched by the ids in their summaries. Scalars default to 0
 * or the empty string, and DefaultValue makes protobuf-net skip writing them, so an absent field
 * and a zero or empty one look the same to a reader. Lists are created with their object, are
 * never null, and are filled in place on deserialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Bag contents request (204).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPackItemInfoData")]
    public class MsgPackItemInfoData : IExtensible
    {
        /// <summary>
        /// CharacterId 0 is both the default and what a missing tag 1 reads as. A request built
        /// without setting it still goes out, just with an empty body.
        /// </summary>
        private int _CharacterId = default(int);
        /// <summary>
        /// Member number 1 is the wire tag. Renaming CharacterId leaves the wire unchanged, while
        /// renumbering it stops peers that use tag 1 from reading the value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Receives any field read under a tag this class does not declare, and protobuf-net writes
        /// it back out when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the store is reached only through IExtensible.
        /// With createIfMissing false it yields null until an unknown field has been read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 204: the bag size and every item in it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPackItemInfoResult")]
    public class MsgPackItemInfoResult : IExtensible
    {
        /// <summary>
        /// A reply that omits tag 1 reads PackSize as 0, which a reader cannot tell apart from a
        /// size that really is 0.
        /// </summary>
        private int _PackSize = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"PackSize", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PackSize { get { return _PackSize; } set { _PackSize = value; } }
        /// <summary>
        /// Readonly and getter-only: deserialization appends to this existing list and senders call
        /// Add. ItemInfo is therefore an empty list, never null, when tag 2 is absent.
        /// </summary>
        private readonly List<SturctItemInfo> _ItemInfo = new List<SturctItemInfo>();
        /// <summary>
        /// Not packed: each SturctItemInfo is written as its own length-delimited entry under tag
        /// 2, and entries keep the order they were added in.
        /// </summary>
        [ProtoMember(2, Name = @"ItemInfo", DataFormat = DataFormat.Default)]
        public List<SturctItemInfo> ItemInfo { get { return _ItemInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Bag change push (138): ids removed, items changed, items added.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSysPackChangeResult")]
    public class MsgSysPackChangeResult : IExtensible
    {
        /// <summary>
        /// Any of the three lists may be empty in a push. Each is created with the object, so a
        /// reader can loop over all three without null checks.
        /// </summary>
        private readonly List<int> _ItemIds = new List<int>();
        /// <summary>
        /// Ids are plain varints. A negative id still round-trips but takes ten bytes, because
        /// int32 varints are sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(1, Name = @"ItemIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> ItemIds { get { return _ItemIds; } }
        private readonly List<SturctItemInfo> _ItemInfos = new List<SturctItemInfo>();
        /// <summary>
        /// Changed and added items travel under separate tags, 2 and 3, with the same entry type.
        /// Only the list an entry arrived in says whether it replaces or adds.
        /// </summary>
        [ProtoMember(2, Name = @"ItemInfos", DataFormat = DataFormat.Default)]
        public List<SturctItemInfo> ItemInfos { get { return _ItemInfos; } }
        private readonly List<SturctItemInfo> _NewItemInfos = new List<SturctItemInfo>();
        [ProtoMember(3, Name = @"NewItemInfos", DataFormat = DataFormat.Default)]
        public List<SturctItemInfo> NewItemInfos { get { return _NewItemInfos; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Use or wear an item (210). EquipType 1 wears it on the role, 2 on the pet PetId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgUseItemData")]
    public class MsgUseItemData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private int _ItemId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ItemId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemId { get { return _ItemId; } set { _ItemId = value; } }
        /// <summary>
        /// An ItemCount of 0 is not written, so asking for zero items and leaving the count unset
        /// look the same to the receiver.
        /// </summary>
        private int _ItemCount = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ItemCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        /// <summary>
        /// EquipPosition and EquipType sit at tags 4 and 5 and are not written while 0. A plain use
        /// sends at most tags 1 to 3.
        /// </summary>
        private int _EquipPosition = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"EquipPosition", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EquipPosition { get { return _EquipPosition; } set { _EquipPosition = value; } }
        private int _EquipType = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"EquipType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EquipType { get { return _EquipType; } set { _EquipType = value; } }
        /// <summary>
        /// Per the summary, PetId matters with EquipType 2. A leftover nonzero PetId is still
        /// written for EquipType 1, so clear it when reusing the object.
        /// </summary>
        private int _PetId = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"PetId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetId { get { return _PetId; } set { _PetId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 210. ItemType 1: an equipment was worn; 2: a consumable gave LootInfo.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgUseItemResult")]
    public class MsgUseItemResult : IExtensible
    {
        /// <summary>
        /// Starts as the empty string and DefaultValue matches it, so a reply without tag 1 gives
        /// "" rather than null.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultInfo = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultInfo", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultInfo { get { return _ResultInfo; } set { _ResultInfo = value; } }
        /// <summary>
        /// Decides whether LootInfo is worth reading: per the summary only ItemType 2 comes with
        /// gains, and for 1 the untouched list stays empty.
        /// </summary>
        private int _ItemType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ItemType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemType { get { return _ItemType; } set { _ItemType = value; } }
        private readonly List<StructLootInfo> _LootInfo = new List<StructLootInfo>();
        [ProtoMember(4, Name = @"LootInfo", DataFormat = DataFormat.Default)]
        public List<StructLootInfo> LootInfo { get { return _LootInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One thing got: coins, an item (template id, quality, count) or a pet template.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructLootInfo")]
    public class StructLootInfo : IExtensible
    {
        /// <summary>
        /// Fields left at 0 are not written, so an entry holding only coins carries just tag 1. A
        /// reader tells coin, item and pet entries apart by which fields are nonzero.
        /// </summary>
        private int _Coin = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private int _ItemId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ItemId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemId { get { return _ItemId; } set { _ItemId = value; } }
        /// <summary>
        /// Per the summary, ItemQuality and ItemCount belong with ItemId. For a coin or pet entry
        /// they are absent and read as 0.
        /// </summary>
        private int _ItemQuality = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ItemQuality", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemQuality { get { return _ItemQuality; } set { _ItemQuality = value; } }
        private int _ItemCount = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"ItemCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        private int _PetTempletId = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"PetTempletId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetTempletId { get { return _PetTempletId; } set { _PetTempletId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sell items (211).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSellItemData")]
    public class MsgSellItemData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Holds several stacks in one request. Left empty, it sends only CharacterId.
        /// </summary>
        private readonly List<StructSellItem> _SellItems = new List<StructSellItem>();
        [ProtoMember(2, Name = @"SellItems", DataFormat = DataFormat.Default)]
        public List<StructSellItem> SellItems { get { return _SellItems; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One stack to sell.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructSellItem")]
    public class StructSellItem : IExtensible
    {
        /// <summary>
        /// ItemCount is tag 1 and ItemId tag 2 here, the reverse of their order in MsgUseItemData
        /// and StructLootInfo. Copy these fields by name, never by tag position.
        /// </summary>
        private int _ItemCount = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ItemCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        private int _ItemId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ItemId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemId { get { return _ItemId; } set { _ItemId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 211 with the coins got.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSellItemResult")]
    public class MsgSellItemResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// The reply has a single Coin field, so it gives one amount for all the stacks in the
        /// request together.
        /// </summary>
        private int _Coin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Extend the bag (504).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgExtendPackageData")]
    public class MsgExtendPackageData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 504: the new bag size.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgExtendPackageResult")]
    public class MsgExtendPackageResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// The size after extending, not the increase. Store it in place of the old size rather
        /// than adding it.
        /// </summary>
        private int _PackageCount = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"PackageCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PackageCount { get { return _PackageCount; } set { _PackageCount = value; } }
        /// <summary>
        /// ResultMsg sits at tag 3 after PackageCount, while MsgUseItemResult keeps its text at tag
        /// 2 as ResultInfo. Read replies field by field, not by a shared layout.
        /// </summary>
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One mine product harvested: item template and count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructGetMine")]
    public class StructGetMine : IExtensible
    {
        /// <summary>
        /// Only tags 1 and 2 go on the wire. Renaming these properties would not change the
        /// encoding, only the Name strings that label the members.
        /// </summary>
        private int _MineItemTempleteId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"MineItemTempleteId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineItemTempleteId { get { return _MineItemTempleteId; } set { _MineItemTempleteId = value; } }
        private int _MineItemNums = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"MineItemNums", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MineItemNums { get { return _MineItemNums; } set { _MineItemNums = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
