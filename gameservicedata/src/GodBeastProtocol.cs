/*
 * Defines the protobuf-net bodies for god beast requests and their replies: reading the four
 * beasts, feeding one with a bag item, and the secret realm actions. Each request class is paired
 * with a result class that carries a Result string, one nested structure with the state after the
 * action, and a ResultMsg; protobuf-net maps each member through its ProtoMember tag. The classes
 * keep no state between calls, and every member is optional, written only when it differs from its
 * DefaultValue.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Asks for the role's four god beasts (2200).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGodBeastData")]
    public class MsgGetGodBeastData : IExtensible
    {
        /// <summary>
        /// CharacterId 0 equals the DefaultValue, so it is left out of the stream and a reader
        /// cannot tell an explicit 0 from a missing field.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 2200: the four god beasts.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGodBeastResult")]
    public class MsgGetGodBeastResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Left null unless set; a null nested message isn't written, so the reply can carry only
        /// Result and ResultMsg and readers must handle RoleGodBeast being null.
        /// </summary>
        private StructRoleGodBeast _RoleGodBeast = null;
        [ProtoMember(2, IsRequired = false, Name = @"RoleGodBeast", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructRoleGodBeast RoleGodBeast { get { return _RoleGodBeast; } set { _RoleGodBeast = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Feeds the god beast of GodBeastType with the bag item ItemId (2201): one piece
    /// (EatType 0) or the whole stack (1).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGodBeastEatData")]
    public class MsgGetGodBeastEatData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Tags 1 to 4 are fixed by the wire format; reordering the properties in source changes
        /// nothing, but changing a tag number does.
        /// </summary>
        private int _GodBeastType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GodBeastType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GodBeastType { get { return _GodBeastType; } set { _GodBeastType = value; } }
        private int _ItemId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"ItemId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ItemId { get { return _ItemId; } set { _ItemId = value; } }
        /// <summary>
        /// EatType 0 is also the default and so is never written; a request for one piece reads
        /// back as 0 even though the field is absent from the stream.
        /// </summary>
        private int _EatType = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"EatType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EatType { get { return _EatType; } set { _EatType = value; } }
        /// <summary>
        /// Keeps fields with unknown tags from a newer peer, so rewriting the message does not drop
        /// them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 2201: the beast after eating.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGodBeastEatResult")]
    public class MsgGetGodBeastEatResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Holds one beast, unlike RoleGodBeast in the 2200 reply; null when not set and then
        /// omitted on the wire.
        /// </summary>
        private StructGodBeast _GodBeast = null;
        [ProtoMember(2, IsRequired = false, Name = @"GodBeast", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructGodBeast GodBeast { get { return _GodBeast; } set { _GodBeast = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for the secret realm (2202), or summons (2205), refreshes (2203) or takes the
    /// reward of (2204) its boss.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetBeastFamData")]
    public class MsgGetBeastFamData : IExtensible
    {
        /// <summary>
        /// The body carries only CharacterId, so which of the four actions runs can't be read from
        /// it and must come with the message outside this class.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 2202-2205: the secret realm afterwards.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetBeastFamResult")]
    public class MsgGetBeastFamResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg start as empty strings, equal to their DefaultValue, so an unset
        /// value is omitted and reads back as empty.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Null by default and then not written; if the sender leaves it unset, the reply arrives
        /// with BeastFam null, so readers check it before use.
        /// </summary>
        private StructBeastFam _BeastFam = null;
        [ProtoMember(2, IsRequired = false, Name = @"BeastFam", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructBeastFam BeastFam { get { return _BeastFam; } set { _BeastFam = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
