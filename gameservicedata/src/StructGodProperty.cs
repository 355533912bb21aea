/*
 * Protobuf-net message holding five optional int values, used as the GodProperty member of
 * StructEquipAttribute. The class performs no level-up or experience arithmetic. Level, Exp and
 * LevelUpExp are stored as sent, and any absent tag leaves its member at 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    [Serializable, ProtoContract(Name = @"StructGodProperty")]
    public class StructGodProperty : IExtensible
    {
        private int _Type = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Value = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private int _Level = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Exp = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private int _LevelUpExp = default(int);
        /// <summary>
        /// LevelUpExp is not derived from Level or Exp here. A reader gets whatever value the
        /// sender set, or 0 when tag 5 was omitted because it equalled the default.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"LevelUpExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int LevelUpExp
        {
            get { return _LevelUpExp; }
            set { _LevelUpExp = value; }
        }
        /// <summary>
        /// Unknown tags read from the input are kept here and written back out on the next
        /// serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
