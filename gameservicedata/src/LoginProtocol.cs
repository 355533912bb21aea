/*
 * Declares the protobuf-net message contracts for account sign-in, role creation, role login and
 * the forced-disconnect notice. Each class maps one request or reply body to wire fields by the
 * tag in its ProtoMember attribute. Requests and replies pair up by the numbers in their
 * summaries, and the ids carried in MsgLoginResult (UserId, CharacterId) have the same names and
 * types as those sent in the role-creation and role-login requests. Every member is optional, so a
 * field left at its default is not written and the reader sees the initializer value instead. The
 * classes hold no logic and share no state, and each keeps its own store for tags it does not
 * declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// UC platform sign-in carried by MsgLoginData: the session id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrucPlatformUC")]
    public class StrucPlatformUC : IExtensible
    {
        /// <summary>
        /// The initializer must stay equal to the DefaultValue below. protobuf-net leaves out any
        /// value equal to that default on write, so the reader depends on this initializer to
        /// restore it. An empty Sid therefore sends no bytes at all and reads back as empty, not
        /// null.
        /// </summary>
        private string _Sid = "";
        /// <summary>
        /// Tag 1 is the wire identity of Sid. Renumbering it stops messages written with the old
        /// tag from being read, while the Name only affects generated schema text.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"Sid", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Sid { get { return _Sid; } set { _Sid = value; } }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they survive
        /// a read followed by a re-write. It stays null until protobuf-net asks for it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this hook off the public surface.
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, and
        /// otherwise may return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 360 platform sign-in carried by MsgLoginData: the access token.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrucPlatform360")]
    public class StrucPlatform360 : IExtensible
    {
        /// <summary>
        /// Same default contract as Sid: an empty token is left off the wire and arrives as an
        /// empty string rather than null.
        /// </summary>
        private string _Access_token = "";
        [ProtoMember(1, IsRequired = false, Name = @"Access_token", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Access_token { get { return _Access_token; } set { _Access_token = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Account login (101). The platform parts are set only off the "dev" platform.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgLoginData")]
    public class MsgLoginData : IExtensible
    {
        /// <summary>
        /// UserAccount and UserPassWord travel as length-prefixed UTF-8 strings under tags 1 and 2.
        /// The contract applies no transformation to either value.
        /// </summary>
        private string _UserAccount = "";
        [ProtoMember(1, IsRequired = false, Name = @"UserAccount", DataFormat = DataFormat.Default), DefaultValue("")]
        public string UserAccount { get { return _UserAccount; } set { _UserAccount = value; } }
        private string _UserPassWord = "";
        [ProtoMember(2, IsRequired = false, Name = @"UserPassWord", DataFormat = DataFormat.Default), DefaultValue("")]
        public string UserPassWord { get { return _UserPassWord; } set { _UserPassWord = value; } }
        /// <summary>
        /// TwosComplement writes PlatformId as a plain varint. Small non-negative ids take one or
        /// two bytes, while a negative id always takes ten. The value 0 is not written at all
        /// because it equals the default.
        /// </summary>
        private int _PlatformId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"PlatformId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PlatformId { get { return _PlatformId; } set { _PlatformId = value; } }
        /// <summary>
        /// Null by default and omitted from the wire while null. A reader that gets no tag 4 leaves
        /// UCPlatform null, so code reading it must check before use.
        /// </summary>
        private StrucPlatformUC _UCPlatform = null;
        [ProtoMember(4, IsRequired = false, Name = @"UCPlatform", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StrucPlatformUC UCPlatform { get { return _UCPlatform; } set { _UCPlatform = value; } }
        /// <summary>
        /// Tags 4 and 5 are independent optional members. Nothing in the contract stops both from
        /// being set, or ties either one to the value of PlatformId.
        /// </summary>
        private StrucPlatform360 _Platform360 = null;
        [ProtoMember(5, IsRequired = false, Name = @"Platform360", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StrucPlatform360 Platform360 { get { return _Platform360; } set { _Platform360 = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 101. LoginResult and HasRole are "True" or "False"; CharacterId is the role to
    /// log in with when HasRole is "True".
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgLoginResult")]
    public class MsgLoginResult : IExtensible
    {
        /// <summary>
        /// The flags are strings, not bools, so the reader must compare text. An unset flag arrives
        /// as empty, which equals neither "True" nor "False".
        /// </summary>
        private string _LoginResult = "";
        [ProtoMember(1, IsRequired = false, Name = @"LoginResult", DataFormat = DataFormat.Default), DefaultValue("")]
        public string LoginResult { get { return _LoginResult; } set { _LoginResult = value; } }
        private string _HasRole = "";
        [ProtoMember(2, IsRequired = false, Name = @"HasRole", DataFormat = DataFormat.Default), DefaultValue("")]
        public string HasRole { get { return _HasRole; } set { _HasRole = value; } }
        /// <summary>
        /// When it is left at 0, CharacterId is never written and reads back as 0, the same value a
        /// reader sees when no role exists.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Free text for display; an empty message is not sent.
        /// </summary>
        private string _ResultMsg = "";
        [ProtoMember(4, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// UserId sits at tag 5 here, but at tag 1 in the role-creation and role-login requests
        /// below. Tags are per class, so the same name at different numbers does not clash.
        /// </summary>
        private int _UserId = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int UserId { get { return _UserId; } set { _UserId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Create a role (102). Figure is the CRole row of the chosen sex and profession.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgNewPlayerData")]
    public class MsgNewPlayerData : IExtensible
    {
        /// <summary>
        /// Every member is an int or string with a default. A request with Sex 0 or Profession 0 is
        /// therefore identical on the wire to one that omits them.
        /// </summary>
        private int _UserId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int UserId { get { return _UserId; } set { _UserId = value; } }
        private int _Profession = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Profession", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Profession { get { return _Profession; } set { _Profession = value; } }
        private string _NickName = "";
        [ProtoMember(3, IsRequired = false, Name = @"NickName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string NickName { get { return _NickName; } set { _NickName = value; } }
        private int _Sex = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Sex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Sex { get { return _Sex; } set { _Sex = value; } }
        /// <summary>
        /// Figure travels as its own field beside Sex and Profession. The contract does not check
        /// that the three agree, so the sender must keep them consistent.
        /// </summary>
        private int _Figure = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Figure", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Figure { get { return _Figure; } set { _Figure = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 102: Result "True" with the new CharacterId, or the refusal in Message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgNewPlayerResult")]
    public class MsgNewPlayerResult : IExtensible
    {
        /// <summary>
        /// Result uses the same string-flag form as the login reply. An unset CharacterId reads
        /// back as 0 and an unset Message as empty.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private int _CharacterId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private string _Message = "";
        [ProtoMember(3, IsRequired = false, Name = @"Message", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Message { get { return _Message; } set { _Message = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Role login (103).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRoleLoginData")]
    public class MsgRoleLoginData : IExtensible
    {
        /// <summary>
        /// Both ids are plain varints. An unset id is omitted and reads back as 0.
        /// </summary>
        private int _UserId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int UserId { get { return _UserId; } set { _UserId = value; } }
        private int _CharacterId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 103: Result "True" and the whole role.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRoleLoginResult")]
    public class MsgRoleLoginResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// A nested message written length-prefixed under tag 2 only when it is not null. Whenever
        /// the sender leaves it null, tag 2 is absent and the reader gets null, so check it before
        /// use.
        /// </summary>
        private StructCharacterBase _CharacterInfo = null;
        [ProtoMember(2, IsRequired = false, Name = @"CharacterInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructCharacterBase CharacterInfo { get { return _CharacterInfo; } set { _CharacterInfo = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Push 905: the socket is closed with this text (e.g. the account logged in elsewhere).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgAccountNoticeResult")]
    public class MsgAccountNoticeResult : IExtensible
    {
        /// <summary>
        /// NoticeMsg is the only member, so an empty notice serializes to zero bytes. It still
        /// decodes into a message with empty text.
        /// </summary>
        private string _NoticeMsg = "";
        [ProtoMember(1, IsRequired = false, Name = @"NoticeMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string NoticeMsg { get { return _NoticeMsg; } set { _NoticeMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
