/*
 * Declares the protobuf-net contracts for the team fight: reading the counters and the stages
 * fought, drawing team mates to choose from, and resetting the tries. The info reply and the reset
 * reply share the counters TeamFightResidue, TeamResetFreeResidue and TeamResetResidue, but under
 * different tag numbers. Each class must therefore be decoded as its own type even where the names
 * match. Stages fought travel in a nested StructTeamFightData that holds a list of per-stage
 * TeamFightData entries, and team mates reuse StructRoleSimpleInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Team fight info request (4509).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetTeamFightData")]
    public class MsgGetTeamFightData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4509: tries and resets left, the time the try recovery started, and the
    /// stages fought.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetTeamFightResult")]
    public class MsgGetTeamFightResult : IExtensible
    {
        /// <summary>
        /// Result is at tag 1 but ResultMsg is at tag 3, with a counter between them. The order of
        /// properties here is not what fixes the wire layout; only the tags do.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// TeamFightResidue is the number of tries left. A value of 0 is not written, so a player
        /// with no tries gets a reply without this field and reads 0 back.
        /// </summary>
        private int _TeamFightResidue = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"TeamFightResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamFightResidue { get { return _TeamFightResidue; } set { _TeamFightResidue = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// The two reset counters are kept apart in tags 4 and 5. For example, TeamResetFreeResidue
        /// 1 and TeamResetResidue 3 encode as 0x20 0x01 0x28 0x03.
        /// </summary>
        private int _TeamResetFreeResidue = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"TeamResetFreeResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamResetFreeResidue { get { return _TeamResetFreeResidue; } set { _TeamResetFreeResidue = value; } }
        private int _TeamResetResidue = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"TeamResetResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamResetResidue { get { return _TeamResetResidue; } set { _TeamResetResidue = value; } }
        /// <summary>
        /// TeamFightData is null by default and not written when null. A reply may therefore carry
        /// no stage data at all, and readers must check for null before walking FightDatas.
        /// </summary>
        private StructTeamFightData _TeamFightData = null;
        [ProtoMember(6, IsRequired = false, Name = @"TeamFightData", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructTeamFightData TeamFightData { get { return _TeamFightData; } set { _TeamFightData = value; } }
        /// <summary>
        /// A start time held as a 32-bit int under tag 7. It is sent exactly as set, with no unit
        /// or conversion applied in this class, so sender and reader must agree on its scale.
        /// </summary>
        private int _TeamFightRecoveryStartTime = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"TeamFightRecoveryStartTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamFightRecoveryStartTime { get { return _TeamFightRecoveryStartTime; } set { _TeamFightRecoveryStartTime = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The team fight stages fought.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructTeamFightData")]
    public class StructTeamFightData : IExtensible
    {
        /// <summary>
        /// The stage list sits one level down inside this wrapper, so a reply's stages are found at
        /// TeamFightData.FightDatas. Each entry is a length-delimited record keyed 0x0A under tag
        /// 1.
        /// </summary>
        private readonly List<StructTeamFightData.TeamFightData> _FightDatas = new List<StructTeamFightData.TeamFightData>();
        [ProtoMember(1, Name = @"FightDatas", DataFormat = DataFormat.Default)]
        public List<StructTeamFightData.TeamFightData> FightDatas { get { return _FightDatas; } }
        /// <summary>
        /// One stage and the times it was fought.
        /// </summary>
        [Serializable, ProtoContract(Name = @"TeamFightData")]
        public class TeamFightData : IExtensible
        {
            /// <summary>
            /// TeamFightGuanQia identifies the stage. Nothing here keeps it unique, so the same
            /// stage can appear in two entries if the sender adds it twice.
            /// </summary>
            private int _TeamFightGuanQia = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"TeamFightGuanQia", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int TeamFightGuanQia { get { return _TeamFightGuanQia; } set { _TeamFightGuanQia = value; } }
            /// <summary>
            /// A TeamFightTimes of 0 is omitted. For example, an entry for stage 7 fought 0 times
            /// encodes as just 0x08 0x07.
            /// </summary>
            private int _TeamFightTimes = default(int);
            [ProtoMember(2, IsRequired = false, Name = @"TeamFightTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int TeamFightTimes { get { return _TeamFightTimes; } set { _TeamFightTimes = value; } }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer wrapper has its own extension slot, separate from each entry's, so unknown
        /// fields are kept at whichever level they arrived.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Team mates to choose from (4510).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRefreshTeamMemberData")]
    public class MsgRefreshTeamMemberData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4510.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRefreshTeamMemberResult")]
    public class MsgRefreshTeamMemberResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Candidate team mates travel under tag 3. The list is readonly and pre-built, so a draw
        /// with no candidates reads back as an empty list.
        /// </summary>
        private readonly List<StructRoleSimpleInfo> _Teams = new List<StructRoleSimpleInfo>();
        [ProtoMember(3, Name = @"Teams", DataFormat = DataFormat.Default)]
        public List<StructRoleSimpleInfo> Teams { get { return _Teams; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reset the team fight tries (4511).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResetTeamFightData")]
    public class MsgResetTeamFightData : IExtensible
    {
        /// <summary>
        /// Only the caller's id is sent. The request has no field saying which reset counter to
        /// draw on.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4511: the counters after the reset.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResetTeamFightResult")]
    public class MsgResetTeamFightResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// The tags differ from the info reply. Here the free-reset count is tag 3 and the reset
        /// count tag 4, while in MsgGetTeamFightResult they are 4 and 5, and tag 3 there is a
        /// string. Decoding one reply as the other class would misread these counters.
        /// </summary>
        private int _TeamFightResidue = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"TeamFightResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamFightResidue { get { return _TeamFightResidue; } set { _TeamFightResidue = value; } }
        private int _TeamResetFreeResidue = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"TeamResetFreeResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamResetFreeResidue { get { return _TeamResetFreeResidue; } set { _TeamResetFreeResidue = value; } }
        private int _TeamResetResidue = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"TeamResetResidue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamResetResidue { get { return _TeamResetResidue; } set { _TeamResetResidue = value; } }
        /// <summary>
        /// ResultMsg comes last, at tag 5 after the counters. In the other result classes it sits
        /// at tag 2 or 3.
        /// </summary>
        private string _ResultMsg = "";
        [ProtoMember(5, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
