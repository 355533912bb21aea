/*
 * Carries a reply as a protobuf-net message: Result and ResultMsg strings at tags 1 and 2, and a
 * StructGuildOperationData at tag 3. Operations starts null and is only written when set. A
 * decoded reply without tag 3 therefore has null Operations rather than an empty container, so
 * callers must null-check before reading its list.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildFightOperationsResult")]
  public class MsgRequestGuildFightOperationsResult : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    private string _Result = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    private string _ResultMsg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ResultMsg
    {
      get { return _ResultMsg; }
      set { _ResultMsg = value; }
    }

    private StructGuildOperationData _Operations = null;
    /// <summary>
    /// Setting Operations to an empty StructGuildOperationData still writes tag 3, as a zero-length
    /// embedded message, which decodes to a non-null, empty object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Operations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StructGuildOperationData Operations
    {
      get { return _Operations; }
      set { _Operations = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
