using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// The contract and member Name strings only shape generated .proto text and never appear on
    /// the wire, so they can differ from the C# names without breaking decoding.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructCharacterBase")]
    public class StructCharacterBase : IExtensible
    {
        /// <summary>
        /// A CharacterId of 0 cannot be told apart on the wire from an absent one, because a member
        /// equal to its default is omitted when writing; any test for a missing character has to
        /// treat 0 that way.
        /// </summary>
        private int _CharacterId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"CharacterId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }
        private string _NickName = "";
        /// <summary>
        /// Strings travel as length-delimited fields, so tag 2 gets key byte 18 ((2 &lt;&lt; 3) |
        /// 2), followed by the UTF-8 byte count and then the bytes. An empty string equals the
        /// DefaultValue and is not written. A null assigned here is also skipped, and a reader then
        /// keeps the empty initializer, so null never comes back out after a round trip.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"NickName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private int _Profession = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Profession", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Profession
        {
            get { return _Profession; }
            set { _Profession = value; }
        }
        private int _Sex = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Sex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        private int _Figure = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Figure", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Figure
        {
            get { return _Figure; }
            set { _Figure = value; }
        }
        private int _Level = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _SceneId = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"SceneId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; }
        }
        private int _GameLevel = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"GameLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GameLevel
        {
            get { return _GameLevel; }
            set { _GameLevel = value; }
        }
        private int _GameMaxLevel = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"GameMaxLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GameMaxLevel
        {
            get { return _GameMaxLevel; }
            set { _GameMaxLevel = value; }
        }
        private int _Exp = default(int);
        /// <summary>
        /// Exp and MaxExp under tags 10 and 11 are independent ints; no relation between them is
        /// enforced here, so any ordering a receiver relies on has to come from the sender.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private int _MaxExp = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"MaxExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxExp
        {
            get { return _MaxExp; }
            set { _MaxExp = value; }
        }
        private int _Coin = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so a value of 100 costs one byte, 1000 costs two
        /// and any negative value costs ten; changing the DataFormat would change the bytes that
        /// readers of the current form expect.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"Coin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Coin
        {
            get { return _Coin; }
            set { _Coin = value; }
        }
        private int _YuanBao = default(int);
        [ProtoMember(13, IsRequired = false, Name = @"YuanBao", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int YuanBao
        {
            get { return _YuanBao; }
            set { _YuanBao = value; }
        }
        private int _FightPower = default(int);
        [ProtoMember(14, IsRequired = false, Name = @"FightPower", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightPower
        {
            get { return _FightPower; }
            set { _FightPower = value; }
        }
        private int _VipLevel = default(int);
        [ProtoMember(15, IsRequired = false, Name = @"VipLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }
        private int _FastFightTimes = default(int);
        /// <summary>
        /// Tags 1 to 15 fit in a one-byte key, but from tag 16 on the key needs two bytes: (16
        /// &lt;&lt; 3) | 0 is 128, which exceeds the seven bits a single varint byte holds.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"FastFightTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FastFightTimes
        {
            get { return _FastFightTimes; }
            set { _FastFightTimes = value; }
        }
        private int _FightBossTimes = default(int);
        [ProtoMember(17, IsRequired = false, Name = @"FightBossTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FightBossTimes
        {
            get { return _FightBossTimes; }
            set { _FightBossTimes = value; }
        }
        private int _AthleticPoint = default(int);
        [ProtoMember(18, IsRequired = false, Name = @"AthleticPoint", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int AthleticPoint
        {
            get { return _AthleticPoint; }
            set { _AthleticPoint = value; }
        }
        private string _GuildName = "";
        /// <summary>
        /// As with NickName, an empty GuildName is omitted from the output, so a reader cannot tell
        /// an empty value from one that was never sent.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name = @"GuildName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string GuildName
        {
            get { return _GuildName; }
            set { _GuildName = value; }
        }
        private string _CreateTime = "";
        /// <summary>
        /// CreateTime is carried as text; nothing in this class parses or checks its format, so
        /// both ends have to agree on that format outside this contract.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name = @"CreateTime", DataFormat = DataFormat.Default), DefaultValue("")]
        public string CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
        private int _WingSkin = default(int);
        [ProtoMember(21, IsRequired = false, Name = @"WingSkin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int WingSkin
        {
            get { return _WingSkin; }
            set { _WingSkin = value; }
        }
        private int _BuyCoinTimes = default(int);
        [ProtoMember(22, IsRequired = false, Name = @"BuyCoinTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BuyCoinTimes
        {
            get { return _BuyCoinTimes; }
            set { _BuyCoinTimes = value; }
        }
        private int _HelpId = default(int);
        [ProtoMember(23, IsRequired = false, Name = @"HelpId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int HelpId
        {
            get { return _HelpId; }
            set { _HelpId = value; }
        }
        private int _PetSoul = default(int);
        [ProtoMember(24, IsRequired = false, Name = @"PetSoul", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetSoul
        {
            get { return _PetSoul; }
            set { _PetSoul = value; }
        }
        private int _PetFreeRxtractTime = default(int);
        [ProtoMember(25, IsRequired = false, Name = @"PetFreeRxtractTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetFreeRxtractTime
        {
            get { return _PetFreeRxtractTime; }
            set { _PetFreeRxtractTime = value; }
        }
        private int _PetExtractTimes = default(int);
        [ProtoMember(26, IsRequired = false, Name = @"PetExtractTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int PetExtractTimes
        {
            get { return _PetExtractTimes; }
            set { _PetExtractTimes = value; }
        }
        private int _CyLevel = default(int);
        [ProtoMember(27, IsRequired = false, Name = @"CyLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CyLevel
        {
            get { return _CyLevel; }
            set { _CyLevel = value; }
        }
        private int _ServerTime = default(int);
        /// <summary>
        /// ServerTime is a 32-bit int like the other members, so it holds values up to 2147483647,
        /// and a large positive value takes five varint bytes.
        /// </summary>
        [ProtoMember(28, IsRequired = false, Name = @"ServerTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ServerTime
        {
            get { return _ServerTime; }
            set { _ServerTime = value; }
        }
        private int _VipExp = default(int);
        [ProtoMember(29, IsRequired = false, Name = @"VipExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; }
        }
        private int _VipMaxExp = default(int);
        [ProtoMember(30, IsRequired = false, Name = @"VipMaxExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int VipMaxExp
        {
            get { return _VipMaxExp; }
            set { _VipMaxExp = value; }
        }
        private int _ContinuousLogin = default(int);
        [ProtoMember(31, IsRequired = false, Name = @"ContinuousLogin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ContinuousLogin
        {
            get { return _ContinuousLogin; }
            set { _ContinuousLogin = value; }
        }
        private int _ContinuousLoginReward = default(int);
        /// <summary>
        /// Tag 32 is the highest in use; a new member needs an unused number such as 33, since
        /// reusing or renumbering a tag makes old data decode into the wrong property.
        /// </summary>
        [ProtoMember(32, IsRequired = false, Name = @"ContinuousLoginReward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ContinuousLoginReward
        {
            get { return _ContinuousLoginReward; }
            set { _ContinuousLoginReward = value; }
        }
        /// <summary>
        /// Holds fields from input whose tags are not declared above, such as a tag 33 from a newer
        /// sender; protobuf-net fills it while reading and emits it again when writing.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, the helper returns the current store, which stays null until
        /// an unknown field has been read; with true, it creates the store on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
