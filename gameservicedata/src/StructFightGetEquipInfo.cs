/*
 * Protobuf-net message with four optional int values under tags 1 to 4, each with a plain getter
 * and setter and a default of 0. No member depends on another, so the class only carries values
 * from a sender to a reader.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game.service.data
{
    [Serializable, ProtoContract(Name = @"StructFightGetEquipInfo")]
    public class StructFightGetEquipInfo : IExtensible
    {
        private int _Quality = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Quality", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }
        private int _Money = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; }
        }
        private int _Count = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private int _SellCount = default(int);
        /// <summary>
        /// Count and SellCount are separate fields. Nothing here keeps SellCount within Count, and
        /// either one at 0 is left out of the encoded message, so a reader sees 0 for it.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"SellCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SellCount
        {
            get { return _SellCount; }
            set { _SellCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
