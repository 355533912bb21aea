/*
 * Defines the protobuf-net contracts for stage, battle, boss sweep, world boss, battle event and
 * auto fight exchanges. Each Data class is a request and each Result class a reply or server push,
 * paired by the message ids in their summaries. Every scalar defaults to its zero or empty value
 * and is then not written, so absent fields read back as that default. The one exception is
 * FResult, whose default is WIN. Repeated fields are pre-created lists that deserialization
 * appends to. Nested types such as StructLootInfo, StructEventChests, StructEventBuff and
 * StructRoleSimpleInfo are shared between replies, and every type keeps unknown tags in its own
 * extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// Stage info request (4500).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuanQiaData")]
    public class MsgGuanQiaData : IExtensible
    {
        /// <summary>
        /// The only field of this request. Leaving it unset sends an empty body, which reads as
        /// CharacterId 0.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Collects any field sent under a tag this class does not declare, so such fields are kept
        /// and written back out, not dropped.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it has an unknown field to store.
        /// The explicit implementation keeps the store off the public surface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4500: the highest unlocked stage and the current one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGuanQiaResult")]
    public class MsgGuanQiaResult : IExtensible
    {
        /// <summary>
        /// Both ids share one numbering. A reply missing either field reads it as 0, which cannot
        /// be told apart from an id of 0.
        /// </summary>
        private int _GuanQiaMaxId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"GuanQiaMaxId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuanQiaMaxId { get { return _GuanQiaMaxId; } set { _GuanQiaMaxId = value; } }
        /// <summary>
        /// GuanQiaId is tag 2 here but tag 3 in MsgSetFightSceneData, so carry it across by
        /// property name.
        /// </summary>
        private int _GuanQiaId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"GuanQiaId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuanQiaId { get { return _GuanQiaId; } set { _GuanQiaId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Switch the normal stage (4503).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetFightSceneData")]
    public class MsgSetFightSceneData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// SeceneId is used as spelled. Only tag 2 reaches the wire, and the Name string just
        /// labels the member.
        /// </summary>
        private int _SeceneId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"SeceneId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SeceneId { get { return _SeceneId; } set { _SeceneId = value; } }
        /// <summary>
        /// The request carries both a scene and a stage id, each as its own varint, and either one
        /// left at 0 is omitted.
        /// </summary>
        private int _GuanQiaId = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"GuanQiaId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuanQiaId { get { return _GuanQiaId; } set { _GuanQiaId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Battle request (4501). FightType is the StartMapBattleVO type; boss, arena and team
    /// battles add their target.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFightData")]
    public class MsgFightData : IExtensible
    {
        /// <summary>
        /// The character comes first at tag 1 here, while MsgFastFightData puts it at tag 2.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        /// <summary>
        /// Chooses which later fields carry the target. Per the summary, boss, arena and team
        /// battles each add their own, and whatever a battle leaves at 0 or empty is not sent.
        /// </summary>
        private int _FightType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"FightType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightType { get { return _FightType; } set { _FightType = value; } }
        /// <summary>
        /// Set for a boss battle. For other fight types it stays 0 and is absent on the wire.
        /// </summary>
        private int _BossGuanQia = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"BossGuanQia", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BossGuanQia { get { return _BossGuanQia; } set { _BossGuanQia = value; } }
        /// <summary>
        /// Left at 0 unless the battle has a rival. On the wire, 0 and unset are the same.
        /// </summary>
        private int _RivalId = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"RivalId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int RivalId { get { return _RivalId; } set { _RivalId = value; } }
        /// <summary>
        /// Unpacked repeated varints: each team mate id is written with its own tag 5 key. The list
        /// starts empty for every new request, so only a battle with team mates fills it.
        /// </summary>
        private readonly List<int> _TeamMember = new List<int>();
        [ProtoMember(5, Name = @"TeamMember", DataFormat = DataFormat.TwosComplement)]
        public List<int> TeamMember { get { return _TeamMember; } }
        /// <summary>
        /// TeamFightGuanQia and TeamFightDifficulty go with TeamMember for a team battle. A
        /// difficulty of 0 is not sent and reads back as 0.
        /// </summary>
        private int _TeamFightGuanQia = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"TeamFightGuanQia", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamFightGuanQia { get { return _TeamFightGuanQia; } set { _TeamFightGuanQia = value; } }
        private int _TeamFightDifficulty = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"TeamFightDifficulty", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TeamFightDifficulty { get { return _TeamFightDifficulty; } set { _TeamFightDifficulty = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4501: the battle (its rounds and how it ended), its stage and, for a boss, the boss
    /// tries left.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFightResult")]
    public class MsgFightResult : IExtensible
    {
        /// <summary>
        /// Result and ResultInfo read as empty strings, never null, when their tags are missing.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// ResultInfo is a separate string at tag 2, so a reply can fill one of Result and
        /// ResultInfo and leave the other empty.
        /// </summary>
        private string _ResultInfo = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultInfo", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultInfo { get { return _ResultInfo; } set { _ResultInfo = value; } }
        /// <summary>
        /// The stage the battle was fought on comes back in the reply, so a reader does not have to
        /// keep the request to know which stage the rounds belong to.
        /// </summary>
        private int _GuanQia = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"GuanQia", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GuanQia { get { return _GuanQia; } set { _GuanQia = value; } }
        /// <summary>
        /// Filled for a boss battle per the summary. For other battles tag 4 may be absent and then
        /// reads as 0, the same as no tries left.
        /// </summary>
        private int _FightBossTimes = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"FightBossTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightBossTimes { get { return _FightBossTimes; } set { _FightBossTimes = value; } }
        /// <summary>
        /// Starts at WIN rather than the enum's zero value, and DefaultValue(WIN) keeps a WIN from
        /// being written. A reply with no tag 5 reads as a win, and only LOSE ever shows up on the
        /// wire.
        /// </summary>
        private MsgFightResult.FightResult _FResult = MsgFightResult.FightResult.WIN;
        [ProtoMember(5, IsRequired = false, Name = @"FResult", DataFormat = DataFormat.TwosComplement), DefaultValue(MsgFightResult.FightResult.WIN)]
        public MsgFightResult.FightResult FResult { get { return _FResult; } set { _FResult = value; } }
        /// <summary>
        /// Rounds keep the order the sender added them in. An absent tag 6 leaves an empty list,
        /// never null.
        /// </summary>
        private readonly List<StructRoundInfo> _Rounds = new List<StructRoundInfo>();
        [ProtoMember(6, Name = @"Rounds", DataFormat = DataFormat.Default)]
        public List<StructRoundInfo> Rounds { get { return _Rounds; } }
        /// <summary>
        /// How the battle ended for the player.
        /// </summary>
        [ProtoContract(Name = @"FightResult")]
        public enum FightResult
        {
            /// <summary>
            /// No member has the value 0, so default(FightResult) names no result. That is why the
            /// backing field is given WIN instead of being left at default.
            /// </summary>
            [ProtoEnum(Name = @"WIN", Value = 1)]
            WIN = 1,
            /// <summary>
            /// LOSE travels as the varint 2, because the member that holds it uses TwosComplement.
            /// </summary>
            [ProtoEnum(Name = @"LOSE", Value = 2)]
            LOSE = 2,
        }
        /// <summary>
        /// The per-object store for unknown tags, declared after the nested enum but used exactly
        /// as in the other contracts.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Quick settlement report request (4502).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFastFightData")]
    public class MsgFastFightData : IExtensible
    {
        /// <summary>
        /// FightType comes first at tag 1 and CharacterId second, the reverse of MsgFightData, so
        /// build each message by property name.
        /// </summary>
        private int _FightType = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"FightType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightType { get { return _FightType; } set { _FightType = value; } }
        private int _CharacterId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4502: the minutes the report covers and the exp and coin they gave.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFastFightResult")]
    public class MsgFastFightResult : IExtensible
    {
        /// <summary>
        /// Minutes, Exp and Coin are totals for one report. For example, Minutes 30 with Coin 600
        /// gives 20 coin a minute if a rate is shown.
        /// </summary>
        private int _Minutes = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Minutes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Minutes { get { return _Minutes; } set { _Minutes = value; } }
        /// <summary>
        /// Exp and Coin are int32 like every number here, so a total has to stay below 2147483648.
        /// </summary>
        private int _Exp = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp { get { return _Exp; } set { _Exp = value; } }
        private int _Coin = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sweep a beaten boss stage (4515).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFastFightBossData")]
    public class MsgFastFightBossData : IExtensible
    {
        /// <summary>
        /// CharacterId and BossGuanQia make up the whole request. A sweep of stage 0 cannot be told
        /// apart from an unset stage.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private int _BossGuanQia = default(int);
        /// <summary>
        /// BossGuanQia is tag 2 here but tag 3 in MsgFightData, so the two boss requests do not
        /// share a layout.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"BossGuanQia", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BossGuanQia { get { return _BossGuanQia; } set { _BossGuanQia = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4515: the boss tries left and what the sweep gave.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgFastFightBossResult")]
    public class MsgFastFightBossResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg read as empty strings when absent, so a reader can test them
        /// without null checks.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// Per the summary, the tries left after the sweep. Store it in place of any count kept
        /// from an earlier MsgFightResult.
        /// </summary>
        private int _FightBossTimes = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"FightBossTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightBossTimes { get { return _FightBossTimes; } set { _FightBossTimes = value; } }
        /// <summary>
        /// Exp, Coin, TowerCoin and SoulPoint each have their own tag. A currency the sweep did not
        /// give is simply absent and reads as 0.
        /// </summary>
        private int _Exp = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp { get { return _Exp; } set { _Exp = value; } }
        private int _Coin = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin { get { return _Coin; } set { _Coin = value; } }
        private int _TowerCoin = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"TowerCoin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TowerCoin { get { return _TowerCoin; } set { _TowerCoin = value; } }
        private int _SoulPoint = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"SoulPoint", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SoulPoint { get { return _SoulPoint; } set { _SoulPoint = value; } }
        /// <summary>
        /// Item and pet gains come as StructLootInfo entries, the same type MsgUseItemResult uses,
        /// so one loot reader serves both.
        /// </summary>
        private readonly List<StructLootInfo> _LootInfo = new List<StructLootInfo>();
        [ProtoMember(8, Name = @"LootInfo", DataFormat = DataFormat.Default)]
        public List<StructLootInfo> LootInfo { get { return _LootInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Use a boss ticket for one more boss try (4507).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgAddFightBossTimesData")]
    public class MsgAddFightBossTimesData : IExtensible
    {
        /// <summary>
        /// Names only the character. The request carries no stage, so this message does not tie the
        /// extra try to any stage.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4507.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgAddFightBossTimesResult")]
    public class MsgAddFightBossTimesResult : IExtensible
    {
        /// <summary>
        /// The reply carries no try count. Among these types, FightBossTimes appears only in
        /// MsgFightResult and MsgFastFightBossResult.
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
    /// Enter the world boss (604); the reply is a MsgSyncWorldBossStatusResult.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEnterInWordBossData")]
    public class MsgEnterInWordBossData : IExtensible
    {
        /// <summary>
        /// Only the character is sent. The reply type is shared with push 605, so one reader for
        /// MsgSyncWorldBossStatusResult covers both.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// World boss status: reply to 604 and push 605. IsAlive 0: the boss is dead.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncWorldBossStatusResult")]
    public class MsgSyncWorldBossStatusResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private string _ResultMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        /// <summary>
        /// An int rather than a bool. 0 means dead and is also what a missing tag 3 reads as, so a
        /// reply without it looks like a dead boss, and a live boss needs a nonzero value.
        /// </summary>
        private int _IsAlive = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"IsAlive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int IsAlive { get { return _IsAlive; } set { _IsAlive = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// World boss info request (610).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetWorldBossInfoData")]
    public class MsgGetWorldBossInfoData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 610.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetWorldBossInfoResult")]
    public class MsgGetWorldBossInfoResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// CheerCounts is tag 2 here but tag 1 in MsgWorldBossCheerResult, and ResultMsg moves to
        /// tag 3. The two cheer replies share names, not tags.
        /// </summary>
        private int _CheerCounts = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CheerCounts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CheerCounts { get { return _CheerCounts; } set { _CheerCounts = value; } }
        private string _ResultMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"ResultMsg", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ResultMsg { get { return _ResultMsg; } set { _ResultMsg = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Cheer at the world boss (607).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgWorldBossCheerData")]
    public class MsgWorldBossCheerData : IExtensible
    {
        /// <summary>
        /// Each request is one cheer for the character and carries no count.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 607: the cheers so far.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgWorldBossCheerResult")]
    public class MsgWorldBossCheerResult : IExtensible
    {
        /// <summary>
        /// Per the summary, the running total of cheers rather than the one just made. A missing
        /// tag 1 reads as 0.
        /// </summary>
        private int _CheerCounts = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CheerCounts", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CheerCounts { get { return _CheerCounts; } set { _CheerCounts = value; } }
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
    /// Leave the world boss (606).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEnterOutWordBossData")]
    public class MsgEnterOutWordBossData : IExtensible
    {
        /// <summary>
        /// Leaving, like entering, carries only the character id.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 606.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEnterOutWordBossResult")]
    public class MsgEnterOutWordBossResult : IExtensible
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

    /// <summary>
    /// World boss top ten request (609).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetWorldBossTopTenData")]
    public class MsgGetWorldBossTopTenData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 609.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetWorldBossTopTenResult")]
    public class MsgGetWorldBossTopTenResult : IExtensible
    {
        /// <summary>
        /// The reply declares only Result and ResultMsg. Any further fields sent under other tags
        /// are kept in the extension object rather than in properties.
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
    /// Revive at the world boss (608).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgWorldBossReviveData")]
    public class MsgWorldBossReviveData : IExtensible
    {
        /// <summary>
        /// Reviving sends only the character.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 608.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgWorldBossReviveResult")]
    public class MsgWorldBossReviveResult : IExtensible
    {
        /// <summary>
        /// Result and ResultMsg are the whole reply, so the state after reviving is not part of it.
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
    /// Battle summary push (4504).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSyncFightInfoResult")]
    public class MsgSyncFightInfoResult : IExtensible
    {
        /// <summary>
        /// With no declared members, every field of a received push lands in this extension object.
        /// It has to be read through the Extensible helpers, not through properties.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Battle event list push (902).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEventsInfoResult")]
    public class MsgEventsInfoResult : IExtensible
    {
        /// <summary>
        /// Like MsgSyncFightInfoResult, this push has no members of its own. Its contents are
        /// reached only through the stored extension data.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Take a battle event's reward (901).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEventsData")]
    public class MsgEventsData : IExtensible
    {
        /// <summary>
        /// Carries only the character and no event id, so the request does not say which event's
        /// reward it takes.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 901. EventType 1 is a chest, whose loot is in EventChests.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEventsResult")]
    public class MsgEventsResult : IExtensible
    {
        /// <summary>
        /// Result at tag 1 reads as empty when absent. EventType and EventChests follow at tags 2
        /// and 3.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        /// <summary>
        /// Per the summary, 1 is a chest. Other event types need not send tag 3 at all.
        /// </summary>
        private int _EventType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"EventType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EventType { get { return _EventType; } set { _EventType = value; } }
        /// <summary>
        /// Unlike the lists, this nested message starts as null and stays null when tag 3 is
        /// absent. Check it before reading EventChests.LootInfo.
        /// </summary>
        private StructEventChests _EventChests = null;
        [ProtoMember(3, IsRequired = false, Name = @"EventChests", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructEventChests EventChests { get { return _EventChests; } set { _EventChests = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The loot of a battle event chest.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructEventChests")]
    public class StructEventChests : IExtensible
    {
        /// <summary>
        /// A chest's loot uses the same StructLootInfo entries as item use and boss sweeps. An
        /// empty chest gives an empty list, not null.
        /// </summary>
        private readonly List<StructLootInfo> _LootInfo = new List<StructLootInfo>();
        [ProtoMember(1, Name = @"LootInfo", DataFormat = DataFormat.Default)]
        public List<StructLootInfo> LootInfo { get { return _LootInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Battle event buff push (903).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgEventsBuffResult")]
    public class MsgEventsBuffResult : IExtensible
    {
        /// <summary>
        /// Null until tag 1 arrives, so a push without it carries no buff. Test for null before
        /// reading BuffId or BuffRound.
        /// </summary>
        private StructEventBuff _EventBuff = null;
        [ProtoMember(1, IsRequired = false, Name = @"EventBuff", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructEventBuff EventBuff { get { return _EventBuff; } set { _EventBuff = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A battle event buff: the Cbuff row and the rounds it still lasts.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructEventBuff")]
    public class StructEventBuff : IExtensible
    {
        /// <summary>
        /// BuffRound is tag 1 and BuffId tag 2. Since BuffRound counts the rounds still left, a
        /// buff that reads 0 rounds has none remaining.
        /// </summary>
        private int _BuffRound = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"BuffRound", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuffRound { get { return _BuffRound; } set { _BuffRound = value; } }
        private int _BuffId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"BuffId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuffId { get { return _BuffId; } set { _BuffId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Auto fight settings request (4506).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetAutoFightIngoData")]
    public class MsgGetAutoFightIngoData : IExtensible
    {
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4506.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgGetAutoFightIngoResult")]
    public class MsgGetAutoFightIngoResult : IExtensible
    {
        /// <summary>
        /// The reply declares only Result, so any settings sent with it reach just the extension
        /// object.
        /// </summary>
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Save the auto fight settings (4505).
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetAutoFightInfoData")]
    public class MsgSetAutoFightInfoData : IExtensible
    {
        /// <summary>
        /// The save request declares only CharacterId. Values sent under other tags are kept only
        /// in the extension object.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId { get { return _CharacterId; } set { _CharacterId = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to 4505.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgSetAutoFightInfoResult")]
    public class MsgSetAutoFightInfoResult : IExtensible
    {
        private string _Result = "";
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Result { get { return _Result; } set { _Result = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another player's role as lists show it (arena, team mates, hero tower).
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructRoleSimpleInfo")]
    public class StructRoleSimpleInfo : IExtensible
    {
        /// <summary>
        /// Id is tag 1, and the other numbers sit at tags 2, 4, 5 and 6 around RoleName at 3. Each
        /// reads as 0 or "" when absent.
        /// </summary>
        private int _Id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Id { get { return _Id; } set { _Id = value; } }
        private int _Level = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level { get { return _Level; } set { _Level = value; } }
        /// <summary>
        /// RoleName travels as a length-prefixed UTF-8 string and reads as "" when tag 3 is absent.
        /// </summary>
        private string _RoleName = "";
        [ProtoMember(3, IsRequired = false, Name = @"RoleName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string RoleName { get { return _RoleName; } set { _RoleName = value; } }
        private int _FightPower = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"FightPower", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightPower { get { return _FightPower; } set { _FightPower = value; } }
        /// <summary>
        /// Profession and Sex are plain ints, not enums, so any value round-trips unchecked, and an
        /// unset one reads as 0.
        /// </summary>
        private int _Profession = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Profession", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Profession { get { return _Profession; } set { _Profession = value; } }
        private int _Sex = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"Sex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Sex { get { return _Sex; } set { _Sex = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A hero tower ranking row: the player, the highest floor and the rank.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrucRoleFighTowerInfo")]
    public class StrucRoleFighTowerInfo : IExtensible
    {
        /// <summary>
        /// Enemy is a nested role that stays null when tag 1 is absent, so a row can hold a floor
        /// and a rank with no player attached.
        /// </summary>
        private StructRoleSimpleInfo _Enemy = null;
        [ProtoMember(1, IsRequired = false, Name = @"Enemy", DataFormat = DataFormat.Default), DefaultValue(null)]
        public StructRoleSimpleInfo Enemy { get { return _Enemy; } set { _Enemy = value; } }
        private int _FightTowerMax = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"FightTowerMax", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightTowerMax { get { return _FightTowerMax; } set { _FightTowerMax = value; } }
        /// <summary>
        /// The rank is a field of its own, not the row's place in a list, so rows keep their rank
        /// whatever order they are read in.
        /// </summary>
        private int _FightTowerRanking = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"FightTowerRanking", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightTowerRanking { get { return _FightTowerRanking; } set { _FightTowerRanking = value; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
