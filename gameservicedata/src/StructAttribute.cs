/*
 * Protobuf-net message holding nine optional int values, each kept in a private field that starts
 * at 0 and is read and written only through its property. Encoding and decoding go by the
 * ProtoMember tag numbers, and this class holds no logic of its own. Unknown tags in incoming data
 * are kept in the extension object and written back out with the rest. Instances of this class
 * fill the two lists of StructEquipAttribute.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    /// <summary>
    /// The contract Name only shapes generated .proto schema text; the wire carries tag numbers, so
    /// renaming the class leaves encoded data readable.
    /// </summary>
    [Serializable, ProtoContract(Name = @"StructAttribute")]
    public class StructAttribute : IExtensible
    {
        private int _Type = default(int);
        /// <summary>
        /// Tag 1 is this member's wire identity and must not be changed or reused. TwosComplement
        /// writes a plain varint, so 300 takes two bytes and any negative value such as -1 takes
        /// ten. Because IsRequired is false and the default is 0, a value of 0 is left out of the
        /// output, and a reader then keeps the field's 0 initializer.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _HaveTwoValue = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"HaveTwoValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int HaveTwoValue
        {
            get { return _HaveTwoValue; }
            set { _HaveTwoValue = value; }
        }
        private int _MinValue = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"MinValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MinValue
        {
            get { return _MinValue; }
            set { _MinValue = value; }
        }
        private int _MaxValue = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"MaxValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxValue
        {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }
        private int _MinTempletValue = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"MinTempletValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MinTempletValue
        {
            get { return _MinTempletValue; }
            set { _MinTempletValue = value; }
        }
        private int _MaxTempletValue = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"MaxTempletValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxTempletValue
        {
            get { return _MaxTempletValue; }
            set { _MaxTempletValue = value; }
        }
        private int _AttributeStar = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"AttributeStar", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int AttributeStar
        {
            get { return _AttributeStar; }
            set { _AttributeStar = value; }
        }
        private int _MinTempletValue2 = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"MinTempletValue2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MinTempletValue2
        {
            get { return _MinTempletValue2; }
            set { _MinTempletValue2 = value; }
        }
        private int _MaxTempletValue2 = default(int);
        /// <summary>
        /// Tags run from 1 to 9 here, so a new member needs a number above 9 to keep existing
        /// messages decoding into the same properties.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"MaxTempletValue2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int MaxTempletValue2
        {
            get { return _MaxTempletValue2; }
            set { _MaxTempletValue2 = value; }
        }
        /// <summary>
        /// Store for fields read under tag numbers this class does not declare; protobuf-net fills
        /// it while reading and writes its content out again when serializing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
