/*
 * Protobuf-net message for a single item, with nine optional int members, an optional
 * StructEquipAttribute under tag 8 and a repeated int list under tag 11. It sits inside
 * StructShopItemInfo as ItemInfo and in turn holds the equipment attributes, which makes it the
 * middle layer of that nesting. Accessors store values directly, so no stacking, position or
 * strength rule is applied in this class. Absent tags leave members at their initializers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    [Serializable, ProtoContract(Name = @"SturctItemInfo")]
    public class SturctItemInfo : IExtensible
    {
        private int _ItemId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ItemId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        private int _ItemTempletId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ItemTempletId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemTempletId
        {
            get { return _ItemTempletId; }
            set { _ItemTempletId = value; }
        }
        private int _ItemStreng = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ItemStreng", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemStreng
        {
            get { return _ItemStreng; }
            set { _ItemStreng = value; }
        }
        private int _Position = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Position", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        private int _ItemStack = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"ItemStack", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemStack
        {
            get { return _ItemStack; }
            set { _ItemStack = value; }
        }
        private int _ItemFightPower = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"ItemFightPower", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemFightPower
        {
            get { return _ItemFightPower; }
            set { _ItemFightPower = value; }
        }
        private int _ItemQulity = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"ItemQulity", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemQulity
        {
            get { return _ItemQulity; }
            set { _ItemQulity = value; }
        }
        private StructEquipAttribute _Attribute = null;
        /// <summary>
        /// Attribute is null until it is set or until tag 8 is read, so code going from an item to
        /// its attribute lists must check it first.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"Attribute", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructEquipAttribute Attribute
        {
            get { return _Attribute; }
            set { _Attribute = value; }
        }
        private int _ItemGodFlg = default(int);
        /// <summary>
        /// ItemGodFlg is an int, not a bool; any value travels unchanged, and only 0 is left out of
        /// the output.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"ItemGodFlg", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemGodFlg
        {
            get { return _ItemGodFlg; }
            set { _ItemGodFlg = value; }
        }
        private int _ItemStrengFailedTime = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"ItemStrengFailedTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemStrengFailedTime
        {
            get { return _ItemStrengFailedTime; }
            set { _ItemStrengFailedTime = value; }
        }
        private readonly List<int> _ItemWishValues = new List<int>();
        /// <summary>
        /// The repeated ints are not packed, so each element is written with its own key. Three
        /// values 5, 6 and 7 produce the pairs 88 5, 88 6 and 88 7, since (11 &lt;&lt; 3) | 0 is
        /// 88. The list is readonly and getter-only, so decoding appends to the existing instance
        /// rather than replacing it.
        /// </summary>
        [ProtoMember(11, Name = @"ItemWishValues", DataFormat = DataFormat.TwosComplement)]
        public List<int> ItemWishValues
        {
            get { return _ItemWishValues; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns the stored unknown-field data and creates the store only when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
