/*
 * Defines the guild request and reply messages that are serialized with protobuf-net. Each *Data
 * class is a request for one numbered operation, and the *Result class with the same number in its
 * summary is the reply or a push. Every scalar field is optional and starts at the value named in
 * its DefaultValue, so a value equal to that default is not written and a reader that finds the
 * field absent gets the same value back; a zero or empty field cannot be told apart from a missing
 * one. Lists have no setter and are filled in place, and a nested object defaults to null. Only
 * the ProtoMember numbers reach the wire, so those numbers, not the names or declaration order,
 * must match the peer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// The player's own guild (5100).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildInfoData")]
    public class MsgGetGuildInfoData : IExtensible
    {
        /// <summary>
        /// The initializer and the DefaultValue below must stay equal. protobuf-net skips writing a
        /// value that equals DefaultValue, and a reader that finds the field absent keeps the
        /// initializer. If the initializer were changed to 5 and DefaultValue left at 0, a sent 0
        /// would be dropped and arrive as 5.
        /// </summary>
        private int _CharacterId = default(int);
        /// <summary>
        /// Tag 1 is what identifies this field on the wire; the Name string only labels it in a
        /// schema. TwosComplement writes an ordinary varint, so 100 takes one byte, but a negative
        /// id such as -1 is sign-extended and takes ten bytes. An id of 0 is never written at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject and left null until the serializer needs
        /// it. When a peer sends field numbers this class does not declare, they are kept here and
        /// written back out on reserialization, so an older build can pass such data through
        /// unchanged.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit implementation, so the method is reachable only through an IExtensible
        /// reference. With createIfMissing false it can return null when no unknown fields were
        /// read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5100. GuildId 0: no guild. MemberJob 2 is the leader; GuildSignInFlg 1 once
    /// signed in today.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildInfoResult")]
    public class MsgGetGuildInfoResult : IExtensible
    {
        /// <summary>
        /// Contribution comes first at tag 1 although GuildId is at tag 2. Wire order follows the
        /// tag numbers, so fields may be reordered in source as long as the numbers stay the same.
        /// </summary>
        private int _GuildContribute = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"GuildContribute", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildContribute { get { return _GuildContribute; } set { _GuildContribute = value; } }
        /// <summary>
        /// Because 0 is also the default, a reply for a player with no guild carries no GuildId
        /// bytes at all, and the reader still sees 0.
        /// </summary>
        private int _GuildId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildId { get { return _GuildId; } set { _GuildId = value; } }
        /// <summary>
        /// Any value other than 0 is written. A reader treats an absent tag 3 as 0, which is the
        /// same as a player who has not signed in today.
        /// </summary>
        private int _GuildSignInFlg = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"GuildSignInFlg", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildSignInFlg { get { return _GuildSignInFlg; } set { _GuildSignInFlg = value; } }
        private int _GuildLevel = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"GuildLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildLevel { get { return _GuildLevel; } set { _GuildLevel = value; } }
        /// <summary>
        /// A MemberJob of 0 is omitted from the wire like every other default, so a reader cannot
        /// tell an unset job from job 0.
        /// </summary>
        private int _MemberJob = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"MemberJob", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MemberJob { get { return _MemberJob; } set { _MemberJob = value; } }
        /// <summary>
        /// An empty notice is not written. The setter does no null check, so a null assigned here
        /// stays null in this object, while a reader that gets no tag 6 ends up with "".
        /// </summary>
        private string _GuildNotice = "";
        [ProtoMember(6, IsRequired = false, Name = @"GuildNotice", DataFormat = DataFormat.Default), DefaultValue("")]
        public string GuildNotice { get { return _GuildNotice; } set { _GuildNotice = value; } }
        private int _MemberCounts = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"MemberCounts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MemberCounts { get { return _MemberCounts; } set { _MemberCounts = value; } }
        /// <summary>
        /// Nothing here ties MemberCounts to MemberCountsMax. Each is sent on its own, for example
        /// 12 and 30 as two separate varints, and no relation between them is checked in this
        /// class.
        /// </summary>
        private int _MemberCountsMax = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"MemberCountsMax", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MemberCountsMax { get { return _MemberCountsMax; } set { _MemberCountsMax = value; } }
        /// <summary>
        /// Signed 32-bit. Both sides must hold the value within int range, since the wire carries
        /// what this property holds and the type has no larger range.
        /// </summary>
        private int _GuildFightPower = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"GuildFightPower", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildFightPower { get { return _GuildFightPower; } set { _GuildFightPower = value; } }
        private string _GuildName = "";
        [ProtoMember(10, IsRequired = false, Name = @"GuildName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string GuildName { get { return _GuildName; } set { _GuildName = value; } }
        /// <summary>
        /// Sent alone, like GuildExpMax at tag 12. A pair such as 450 of 1000 travels as two
        /// independent fields, and nothing in this class checks one against the other.
        /// </summary>
        private int _GuildExp = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"GuildExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildExp { get { return _GuildExp; } set { _GuildExp = value; } }
        /// <summary>
        /// Tag 12 is the highest in this message. A new field added later needs an unused number
        /// above it, or any unused one, and none of tags 1 to 12 may be reused with another
        /// meaning.
        /// </summary>
        private int _GuildExpMax = default(int);
        [ProtoMember(12, IsRequired = false, Name = @"GuildExpMax", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildExpMax { get { return _GuildExpMax; } set { _GuildExpMax = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Create a guild (5101).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgCreateGuildData")]
    public class MsgCreateGuildData : IExtensible
    {
        /// <summary>
        /// Identifies the requester. Shares tag 1 with every other request's CharacterId, but tags
        /// only have meaning inside one message type.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// The name is a protobuf string, written as UTF-8 with a length prefix. An empty name is
        /// not written, and the receiver sees "".
        /// </summary>
        private string _GuildName = "";
        [ProtoMember(2, IsRequired = false, Name = @"GuildName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string GuildName { get { return _GuildName; } set { _GuildName = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5101.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgCreateGuildResult")]
    public class MsgCreateGuildResult : IExtensible
    {
        /// <summary>
        /// Result is a string, not a number. Its values are set by whoever builds the reply; this
        /// class only carries them, and "" arrives when nothing was set.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Paired with Result at tag 2. Like every string here, an empty message costs no bytes on
        /// the wire.
        /// </summary>
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Guild members (5102).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildMemberData")]
    public class MsgGetGuildMemberData : IExtensible
    {
        /// <summary>
        /// The only field of the member-list request. A CharacterId of 0 makes the message body
        /// empty, because default values are not written.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5102.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildMemberResult")]
    public class MsgGetGuildMemberResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg sit at tags 1 and 2 here, but other replies in this set use other
        /// numbers for them, so a tag must be checked per class and never copied across.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// The list has no setter, so protobuf-net adds each repeated tag-3 entry to this same
        /// instance instead of replacing it. A reply with no members gives an empty list, never
        /// null. Deserializing into an object that already holds members appends to them.
        /// </summary>
        private readonly List<StructGuildMemberInfo> _Member = new List<StructGuildMemberInfo>();
        [ProtoMember(3, Name = @"Member", DataFormat = DataFormat.Default)]
        public List<StructGuildMemberInfo> Member { get { return _Member; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A page of the guild list (5103).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildInfoListData")]
    public class MsgGetGuildInfoListData : IExtensible
    {
        /// <summary>
        /// Every request starts with the requester's id at tag 1; the list request adds its paging
        /// fields at tags 2 and 3.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Any value, 0 included, is accepted here; at 0 the field is simply not sent.
        /// </summary>
        private int _GuildCounts = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildCounts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildCounts { get { return _GuildCounts; } set { _GuildCounts = value; } }
        /// <summary>
        /// The first page index, 0, is never written; the receiver reads an absent tag 3 as 0.
        /// </summary>
        private int _GuildPageIndex = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"GuildPageIndex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildPageIndex { get { return _GuildPageIndex; } set { _GuildPageIndex = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5103: a page of guilds, with the guilds the player has applied to.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildInfoListResult")]
    public class MsgGetGuildInfoListResult : IExtensible
    {
        /// <summary>
        /// Result is at tag 1, but ResultMsg moves to tag 3 in this reply because tag 2 belongs to
        /// GuildRequest.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// A reference type, so its default is null and it is not written while null. A reader that
        /// gets no tag 2 leaves it null, so code using the reply must check it before reading
        /// members.
        /// </summary>
        private StructCharacterGuildRequest _GuildRequest = null;
        [ProtoMember(2, IsRequired = false, Name = @"GuildRequest", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructCharacterGuildRequest GuildRequest { get { return _GuildRequest; } set { _GuildRequest = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// The reply carries its own page index at tag 4, separate from the request's tag 3. A 0
        /// here is not sent and reads back as 0.
        /// </summary>
        private int _GuildPageIndex = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"GuildPageIndex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildPageIndex { get { return _GuildPageIndex; } set { _GuildPageIndex = value; } }
        /// <summary>
        /// Repeated StructGuildInfo entries at tag 5, each a nested message. They are appended in
        /// wire order, so the list keeps the sender's order, and an empty page yields an empty
        /// list.
        /// </summary>
        private readonly List<StructGuildInfo> _GuildInfo = new List<StructGuildInfo>();
        [ProtoMember(5, Name = @"GuildInfo", DataFormat = DataFormat.Default)]
        public List<StructGuildInfo> GuildInfo { get { return _GuildInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Apply to a guild, or withdraw with IsCancel 1 (5104).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgJoinGuildData")]
    public class MsgJoinGuildData : IExtensible
    {
        /// <summary>
        /// The applicant's id. GuildId and IsCancel follow at tags 2 and 3.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// The target guild. A GuildId of 0 is not written, so on the receiving side it reads the
        /// same as no guild given.
        /// </summary>
        private int _GuildId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildId { get { return _GuildId; } set { _GuildId = value; } }
        /// <summary>
        /// Since 0 is the default, a plain application carries only CharacterId and GuildId, while
        /// a withdrawal adds this field with 1.
        /// </summary>
        private int _IsCancel = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"IsCancel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int IsCancel { get { return _IsCancel; } set { _IsCancel = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5104.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgJoinGuildResult")]
    public class MsgJoinGuildResult : IExtensible
    {
        /// <summary>
        /// Tags 1 to 3 here are Result, IsCancel and ResultMsg, a different layout from the
        /// request, where IsCancel is tag 3.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Returned next to Result, so the reader can see whether the reply answers an application
        /// or a withdrawal. 0 is not written and reads back as 0.
        /// </summary>
        private int _IsCancel = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"IsCancel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int IsCancel { get { return _IsCancel; } set { _IsCancel = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Leave the guild (5105).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgExitGuildData")]
    public class MsgExitGuildData : IExtensible
    {
        /// <summary>
        /// The leave request has only the requester's id; a 0 id leaves the body empty.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5105.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgExitGuildResult")]
    public class MsgExitGuildResult : IExtensible
    {
        /// <summary>
        /// As in the other replies, an empty Result string is omitted and comes back as "".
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

    /// <summary>
    /// Set the guild notice and intro (5106).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetGuildMessageData")]
    public class MsgSetGuildMessageData : IExtensible
    {
        /// <summary>
        /// Requester id at tag 1; the two text fields follow at tags 2 and 3.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Notice and Intro are separate optional strings. Either one left as "" is not written, so
        /// a receiver cannot tell "clear this text" from "not given" using these fields alone.
        /// </summary>
        private string _Notice = "";
        [ProtoMember(2, IsRequired = false, Name = @"Notice", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Notice { get { return _Notice; } set { _Notice = value; } }
        /// <summary>
        /// Same rules as Notice: UTF-8, length-prefixed, and omitted when empty.
        /// </summary>
        private string _Intro = "";
        [ProtoMember(3, IsRequired = false, Name = @"Intro", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Intro { get { return _Intro; } set { _Intro = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5106.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetGuildMessageResult")]
    public class MsgSetGuildMessageResult : IExtensible
    {
        /// <summary>
        /// Reply shape shared with 5105: only Result at tag 1 and ResultMsg at tag 2.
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

    /// <summary>
    /// Set a member's job (5107).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetGuildMemberJobData")]
    public class MsgSetGuildMemberJobData : IExtensible
    {
        /// <summary>
        /// The member performing the change. The member being changed is OperateChaId at tag 3.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// The int values of JobOperate are defined outside this class. A value of 0 is not written
        /// and reads back as 0.
        /// </summary>
        private int _JobOperate = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"JobOperate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int JobOperate { get { return _JobOperate; } set { _JobOperate = value; } }
        /// <summary>
        /// OperateChaId names the member being changed, apart from CharacterId. If it is 0 it is
        /// not sent and arrives as 0.
        /// </summary>
        private int _OperateChaId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"OperateChaId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int OperateChaId { get { return _OperateChaId; } set { _OperateChaId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5107.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetGuildMemberJobResult")]
    public class MsgSetGuildMemberJobResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg again at tags 1 and 2; the reply echoes nothing about which member
        /// was changed.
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

    /// <summary>
    /// Put a member out of the guild (5108).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgOutGuildMemberData")]
    public class MsgOutGuildMemberData : IExtensible
    {
        /// <summary>
        /// Acting member at tag 1; the member who is put out goes in OperateChaId at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Tag 2 here, while the same-named field sits at tag 3 in 5107 and tag 2 in 5117. Each
        /// class keeps its own numbering.
        /// </summary>
        private int _OperateChaId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"OperateChaId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int OperateChaId { get { return _OperateChaId; } set { _OperateChaId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5108.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgOutGuildMemberResult")]
    public class MsgOutGuildMemberResult : IExtensible
    {
        /// <summary>
        /// Plain two-string reply; empty strings are not sent.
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

    /// <summary>
    /// Daily guild sign-in (5109).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuildSignInData")]
    public class MsgGuildSignInData : IExtensible
    {
        /// <summary>
        /// Sign-in needs only the requester's id; whether today's sign-in is done is reported
        /// through GuildSignInFlg in the 5100 reply.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5109.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuildSignInResult")]
    public class MsgGuildSignInResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg only; the reply carries no updated sign-in state.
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

    /// <summary>
    /// Search a guild by id (5110).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuildSearchData")]
    public class MsgGuildSearchData : IExtensible
    {
        /// <summary>
        /// Requester id at tag 1; the guild being searched for is at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// A search id of 0 is not written, so the receiver gets 0.
        /// </summary>
        private int _GuildId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildId { get { return _GuildId; } set { _GuildId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5110.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuildSearchResult")]
    public class MsgGuildSearchResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg take tags 1 and 2 here, and the matches follow at tag 3.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Although the search is by one id, matches arrive as a repeated field. A reply with no
        /// match gives an empty list, and one with a match gives a single entry.
        /// </summary>
        private readonly List<StructGuildInfo> _GuildInfo = new List<StructGuildInfo>();
        [ProtoMember(3, Name = @"GuildInfo", DataFormat = DataFormat.Default)]
        public List<StructGuildInfo> GuildInfo { get { return _GuildInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Open a feast of a CGuildDinner type (5111).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgOpenGuildDinnerData")]
    public class MsgOpenGuildDinnerData : IExtensible
    {
        /// <summary>
        /// Requester id at tag 1; the feast type requested is at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// An int code for the type. Type 0 is not written and reads back as 0 like any default.
        /// </summary>
        private int _GuildType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildType { get { return _GuildType; } set { _GuildType = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5111.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgOpenGuildDinnerResult")]
    public class MsgOpenGuildDinnerResult : IExtensible
    {
        /// <summary>
        /// Result at tag 1, then the type echoed at tag 2, with ResultMsg moved to tag 3.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Repeats the type from the request, so the reply says which type it answers.
        /// </summary>
        private int _GuildType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuildType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuildType { get { return _GuildType; } set { _GuildType = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The guild's feasts (5112).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildDinnerData")]
    public class MsgGetGuildDinnerData : IExtensible
    {
        /// <summary>
        /// The feast-list request carries only the requester's id.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5112.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildDinnerResult")]
    public class MsgGetGuildDinnerResult : IExtensible
    {
        /// <summary>
        /// Unlike most replies, the list takes tag 1 and Result and ResultMsg follow at 2 and 3.
        /// Entries are appended into this read-only list, and none present means an empty list.
        /// </summary>
        private readonly List<StructGuildDinnerInfo> _GuildDinner = new List<StructGuildDinnerInfo>();
        [ProtoMember(1, Name = @"GuildDinner", DataFormat = DataFormat.Default)]
        public List<StructGuildDinnerInfo> GuildDinner { get { return _GuildDinner; } }
        /// <summary>
        /// An empty Result is omitted, as in every reply here.
        /// </summary>
        private string _Result = "";
        [ProtoMember(2, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Join a feast (5113).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgJoinGuildDinnerData")]
    public class MsgJoinGuildDinnerData : IExtensible
    {
        /// <summary>
        /// Requester id at tag 1; the chosen feast is at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Picks one feast, presumably one returned in the 5112 list. An id of 0 is not written and
        /// arrives as 0.
        /// </summary>
        private int _DinnerId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"DinnerId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int DinnerId { get { return _DinnerId; } set { _DinnerId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5113: the coins and contribution got.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgJoinGuildDinnerResult")]
    public class MsgJoinGuildDinnerResult : IExtensible
    {
        /// <summary>
        /// Result at tag 1; the two amounts granted follow at tags 2 and 3, and ResultMsg is at tag
        /// 4.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// An amount of 0, such as on a failed join, is not written and arrives as 0. A negative
        /// amount would take ten bytes under TwosComplement.
        /// </summary>
        private int _DinnerMoney = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"DinnerMoney", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int DinnerMoney { get { return _DinnerMoney; } set { _DinnerMoney = value; } }
        /// <summary>
        /// Sent independently of DinnerMoney; a reply granting 50 coins and no contribution carries
        /// only tag 2.
        /// </summary>
        private int _DinnerContribute = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"DinnerContribute", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int DinnerContribute { get { return _DinnerContribute; } set { _DinnerContribute = value; } }
        private string _ResultMsg = "";
        [ProtoMember(4, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Guild ranking (5114).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildRankingData")]
    public class MsgGetGuildRankingData : IExtensible
    {
        /// <summary>
        /// The ranking request carries only the requester's id.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 5114.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetGuildRankingResult")]
    public class MsgGetGuildRankingResult : IExtensible
    {
        /// <summary>
        /// This reply has no ResultMsg; only Result at tag 1 and the list at tag 2.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Guilds arrive in the order they were written, so whatever ordering the sender uses is
        /// kept in this list.
        /// </summary>
        private readonly List<StructGuildInfo> _GuildInfo = new List<StructGuildInfo>();
        [ProtoMember(2, Name = @"GuildInfo", DataFormat = DataFormat.Default)]
        public List<StructGuildInfo> GuildInfo { get { return _GuildInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Push 5115: the players asking to join the player's guild.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncGuildRequestResult")]
    public class MsgSyncGuildRequestResult : IExtensible
    {
        /// <summary>
        /// A push carries the same Result and ResultMsg strings, here at tags 1 and 3 around the
        /// request list.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Repeated StructGuildRequestInfo entries at tag 2. A push with none gives an empty list
        /// rather than null.
        /// </summary>
        private readonly List<StructGuildRequestInfo> _RequestInfo = new List<StructGuildRequestInfo>();
        [ProtoMember(2, Name = @"RequestInfo", DataFormat = DataFormat.Default)]
        public List<StructGuildRequestInfo> RequestInfo { get { return _RequestInfo; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Push 5116: the answer to the player's application. RequestResult 0 refused,
    /// 1 accepted, 3 put out of the guild.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncGuildRequestBackResult")]
    public class MsgSyncGuildRequestBackResult : IExtensible
    {
        /// <summary>
        /// Result at tag 1; the outcome code is at tag 2 and ResultMsg at tag 3.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// A refusal, code 0, puts no tag 2 on the wire, so the reader gets the 0 default. Accepted
        /// and put-out pushes carry 1 or 3 explicitly.
        /// </summary>
        private int _RequestResult = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"RequestResult", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int RequestResult { get { return _RequestResult; } set { _RequestResult = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Accept or refuse a player asking to join (5117).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgOperateJoinGuildData")]
    public class MsgOperateJoinGuildData : IExtensible
    {
        /// <summary>
        /// The member who answers the request; the applicant is OperateChaId at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// The applicant being accepted or refused. A 0 id is not written and arrives as 0.
        /// </summary>
        private int _OperateChaId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"OperateChaId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int OperateChaId { get { return _OperateChaId; } set { _OperateChaId = value; } }
        /// <summary>
        /// The accept or refuse choice as an int whose values are defined outside this class.
        /// Whichever choice is encoded as 0 sends no tag 3 and is read from the default.
        /// </summary>
        private int _OperateCode = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"OperateCode", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int OperateCode { get { return _OperateCode; } set { _OperateCode = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
