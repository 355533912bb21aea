/*
 * Holds a two-string reply, Result at tag 1 and ResultMsg at tag 2, for protobuf-net. Each starts
 * as an empty string, and an empty value is not written, so a decoded message missing a field
 * keeps "" rather than null.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgOperateJoinGuildResult")]
  public class MsgOperateJoinGuildResult : global::ProtoBuf.IExtensible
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

    /// <summary>
    /// Fields with unknown tags are kept in extensionObject, which is built lazily and only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
