/*
 * Protobuf-net message grouping an item's attributes as two repeated StructAttribute lists and one
 * optional StructGodProperty; SturctItemInfo holds it as its Attribute member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    [Serializable, ProtoContract(Name = @"StructEquipAttribute")]
    public class StructEquipAttribute : IExtensible
    {
        /// <summary>
        /// The list is readonly with a getter only, so decoding appends entries to this instance.
        /// Each element is written as its own tag 1 record, and an empty list writes nothing.
        /// </summary>
        private readonly List<StructAttribute> _BaseAttribute = new List<StructAttribute>();
        [ProtoMember(1, Name = @"BaseAttribute", DataFormat = DataFormat.Default)]
        public List<StructAttribute> BaseAttribute
        {
            get { return _BaseAttribute; }
        }
        private readonly List<StructAttribute> _AdditionAttribute = new List<StructAttribute>();
        [ProtoMember(2, Name = @"AdditionAttribute", DataFormat = DataFormat.Default)]
        public List<StructAttribute> AdditionAttribute
        {
            get { return _AdditionAttribute; }
        }
        private StructGodProperty _GodProperty = null;
        /// <summary>
        /// GodProperty stays null when tag 3 is absent, so readers must check for null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"GodProperty", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructGodProperty GodProperty
        {
            get { return _GodProperty; }
            set { _GodProperty = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
