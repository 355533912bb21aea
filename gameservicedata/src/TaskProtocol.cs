/*
 * Defines protobuf-net contracts for task progress. StructAllTaskInfo carries the active
 * StructTaskInfo entries under tag 1 and a flat list of finished task ids under tag 2. Each
 * StructTaskInfo keeps a type, main and sub ids, a status, a completion value, an accept time and
 * its own list of integers. All of these are varint-encoded ints that are omitted when zero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game.service.data {
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructTaskInfo")]
    public class StructTaskInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// TaskType, TaskMainId and TaskSubId are separate fields. Nothing here combines them into
        /// one key or checks that a pair is unique within AllTask.
        /// </summary>
        private int _TaskType = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"TaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TaskType {
            get { return _TaskType; }
            set { _TaskType = value; }
        }
        private int _TaskMainId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"TaskMainId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TaskMainId {
            get { return _TaskMainId; }
            set { _TaskMainId = value; }
        }
        private int _TaskSubId = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"TaskSubId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TaskSubId {
            get { return _TaskSubId; }
            set { _TaskSubId = value; }
        }
        /// <summary>
        /// Status is a raw int whose values are not defined here. A status of 0 is not written, so
        /// it reads back the same as an unset status.
        /// </summary>
        private int _TaskStatus = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"TaskStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TaskStatus {
            get { return _TaskStatus; }
            set { _TaskStatus = value; }
        }
        /// <summary>
        /// CompleteValue is stored as given, with no upper bound and no comparison to any target in
        /// this class.
        /// </summary>
        private int _CompleteValue = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"CompleteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CompleteValue {
            get { return _CompleteValue; }
            set { _CompleteValue = value; }
        }
        /// <summary>
        /// Accept time is a signed 32-bit int, and this code fixes no unit or epoch for it.
        /// </summary>
        private int _AcceptTime = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"AcceptTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AcceptTime {
            get { return _AcceptTime; }
            set { _AcceptTime = value; }
        }
        /// <summary>
        /// A repeated int under tag 7, written with one tag per element and appended into this
        /// fixed list on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _AllFinishTaskRole = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"AllFinishTaskRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> AllFinishTaskRole {
            get { return _AllFinishTaskRole; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StructAllTaskInfo")]
    public class StructAllTaskInfo : global::ProtoBuf.IExtensible {
          /// <summary>
          /// AllTask and AllFinishTask are independent lists. No code here moves or removes entries
          /// between them, so an id may appear both in an AllTask entry and in AllFinishTask.
          /// </summary>
          private readonly global::System.Collections.Generic.List<game.service.data.StructTaskInfo> _AllTask = new global::System.Collections.Generic.List<game.service.data.StructTaskInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"AllTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StructTaskInfo> AllTask {
          get { return _AllTask; }
        }
          
        /// <summary>
        /// Finished ids are repeated under tag 2. When data is merged into an existing instance,
        /// the new ids are appended, so the same id can end up listed twice.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _AllFinishTask = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"AllFinishTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> AllFinishTask {
          get { return _AllFinishTask; }
        }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
