/*
 * Defines the protobuf-net wire bodies for two ghost operations, each a request carrying a
 * character and pet id and a reply carrying a result string and message. A caller fills a request,
 * protobuf-net serializes it by the tag numbers in ProtoMember, and the reply is read back into
 * the matching result class. The classes hold no logic and share no state. Every member is
 * optional and written only when it differs from its DefaultValue, so a zero id or empty string
 * costs no bytes and reads back as that same default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Raises the ghost PetId one CyLevel (707), paid in pet soul and upgrade stones.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPetCyUpData")]
    public class MsgPetCyUpData : IExtensible
    {
        /// <summary>
        /// The tag numbers, not the property names, identify fields on the wire, so renumbering or
        /// reusing a tag breaks messages exchanged with the other side; for example CharacterId 5
        /// is sent as the bytes 0x08 0x05 (tag 1, varint).
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative PetId such as -1 takes ten bytes,
        /// while values from 0 to 127 take one.
        /// </summary>
        private int _PetId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"PetId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetId { get { return _PetId; } set { _PetId = value; } }
        /// <summary>
        /// Holds fields read with tags this class doesn't declare, so they survive a read and
        /// rewrite instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 707: the ghost after the upgrade.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPetCyUpResult")]
    public class MsgPetCyUpResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Null by default and then not written at all; a reader gets null, not an empty
        /// StructPetFightFlg, so code using the reply must check it.
        /// </summary>
        private StructPetFightFlg _PetFightFlg = null;
        [ProtoMember(2, IsRequired = false, Name = @"PetFightFlg", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructPetFightFlg PetFightFlg { get { return _PetFightFlg; } set { _PetFightFlg = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reborn of the ghost PetId (708): back to CyLevel 0, its upgrade costs given back.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPetRebornData")]
    public class MsgPetRebornData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private int _PetId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"PetId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetId { get { return _PetId; } set { _PetId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 708.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgPetRebornResult")]
    public class MsgPetRebornResult : IExtensible
    {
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
