/*
 * Wraps a repeated list of StructOperation entries at tag 1 as a protobuf-net message. Each entry
 * holds three integers, OperationId, OperatCounts and OperatTimes, at tags 1 to 3 of its own
 * contract. The list is created with the object and exposed only through a getter, so protobuf-net
 * adds decoded entries to that existing list instead of replacing it. An empty list writes
 * nothing, and decoding a message with no entries still yields an empty, non-null list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructGuildOperationData")]
  public class StructGuildOperationData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The field is readonly, so callers clear or fill the list in place. Each entry goes out as
    /// its own tag 1 embedded message. Merging into an instance that already holds entries appends
    /// to them, so clear a reused object first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StructGuildOperationData.StructOperation> _Operations = new global::System.Collections.Generic.List<StructGuildOperationData.StructOperation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Operations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StructGuildOperationData.StructOperation> Operations
    {
      get { return _Operations; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StructOperation")]
    public class StructOperation : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      private int _OperationId = 0;
      /// <summary>
      /// These tags restart at 1 because each entry is a separate embedded message, so they cannot
      /// clash with the outer tag 1.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OperationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int OperationId
      {
        get { return _OperationId; }
        set { _OperationId = value; }
      }

      private int _OperatCounts = 0;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OperatCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int OperatCounts
      {
        get { return _OperatCounts; }
        set { _OperatCounts = value; }
      }

      private int _OperatTimes = 0;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OperatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int OperatTimes
      {
        get { return _OperatTimes; }
        set { _OperatTimes = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
