/*
 * Defines two protobuf-net message contracts for activity progress. StructAllActivity carries a
 * list of StructActivityInfo entries, and each entry holds an integer activity type and two
 * integer lists of stages. Serialization goes by the numeric tag on each member, so the wire
 * layout depends on those numbers and not on the property names. Both classes keep an extension
 * object, so fields this contract does not declare are stored on read and written back out.
 */
#pragma warning disable 1591, 0612, 3021
namespace game.service.data {
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructActivityInfo")]
    public class StructActivityInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Written as a varint under tag 1. Because the DefaultValue matches the initializer, a
        /// value of 0 is left off the wire and reads back as 0 from the constructed instance.
        /// </summary>
        private int _ActivityType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ActivityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ActivityType {
            get { return _ActivityType; }
            set { _ActivityType = value; }
        }
        /// <summary>
        /// The list reference is fixed and has no setter, so deserialization adds decoded stages
        /// into this instance. Packing is not turned on, so each element goes out with its own tag
        /// 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _FinishStages = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"FinishStages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> FinishStages {
            get { return _FinishStages; }
        }
  
        /// <summary>
        /// FinishAwardStages is a separate repeated field under tag 3, and nothing here checks its
        /// entries against FinishStages.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _FinishAwardStages = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"FinishAwardStages", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> FinishAwardStages {
            get { return _FinishAwardStages; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructAllActivity")]
    public class StructAllActivity : global::ProtoBuf.IExtensible {
          private readonly global::System.Collections.Generic.List<game.service.data.StructActivityInfo> _Activitys = new global::System.Collections.Generic.List<game.service.data.StructActivityInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Activitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructActivityInfo> Activitys {
          get { return _Activitys; }
        }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
