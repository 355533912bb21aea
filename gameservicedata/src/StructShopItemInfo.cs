/*
 * Protobuf-net message describing one shop entry, with eleven optional int members and an optional
 * nested SturctItemInfo under tag 12. Every property is a direct field accessor, so prices, counts
 * and flags are neither validated nor computed here. A reader receives what the sender wrote, and
 * gets 0 or null for anything omitted. The nested ItemInfo carries its own StructEquipAttribute,
 * so encoding one shop entry can write three levels of nested messages.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    [Serializable, ProtoContract(Name = @"StructShopItemInfo")]
    public class StructShopItemInfo : IExtensible
    {
        private int _Id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _MoneyType = default(int);
        /// <summary>
        /// MoneyType and Price are independent ints; no currency lookup or price check happens in
        /// this class.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"MoneyType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; }
        }
        private int _Price = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Price", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private int _ItemTempletId = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"ItemTempletId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemTempletId
        {
            get { return _ItemTempletId; }
            set { _ItemTempletId = value; }
        }
        private int _ItemQuailty = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"ItemQuailty", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemQuailty
        {
            get { return _ItemQuailty; }
            set { _ItemQuailty = value; }
        }
        private int _ItemType = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"ItemType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private int _Level = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Counts = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"Counts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Counts
        {
            get { return _Counts; }
            set { _Counts = value; }
        }
        private int _RemainCounts = default(int);
        /// <summary>
        /// Counts and RemainCounts under tags 8 and 9 are stored separately. Nothing keeps
        /// RemainCounts at or below Counts, and a 0 in either is omitted on the wire.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"RemainCounts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int RemainCounts
        {
            get { return _RemainCounts; }
            set { _RemainCounts = value; }
        }
        private int _Rebate = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"Rebate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Rebate
        {
            get { return _Rebate; }
            set { _Rebate = value; }
        }
        private int _IsInstance = default(int);
        /// <summary>
        /// IsInstance is an int rather than a bool, so any value can be sent, and only 0 is dropped
        /// from the output as the default.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"IsInstance", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int IsInstance
        {
            get { return _IsInstance; }
            set { _IsInstance = value; }
        }
        private SturctItemInfo _ItemInfo = null;
        /// <summary>
        /// ItemInfo is null unless tag 12 is present in the input. When set, it is encoded as a
        /// length-delimited nested message with key byte 98 ((12 &lt;&lt; 3) | 2). A null value
        /// writes nothing, so readers must check for null before walking into the item.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"ItemInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public SturctItemInfo ItemInfo
        {
            get { return _ItemInfo; }
            set { _ItemInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
