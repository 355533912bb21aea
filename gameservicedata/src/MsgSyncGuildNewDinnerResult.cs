/*
 * Carries a reply as a protobuf-net message: Result and ResultMsg strings at tags 1 and 2, and a
 * nested StructGuildDinnerInfo at tag 3. NewDinner starts null and is omitted on write while null.
 * It remains null when a decoded message lacks tag 3, so readers should test it before use.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSyncGuildNewDinnerResult")]
  public class MsgSyncGuildNewDinnerResult : global::ProtoBuf.IExtensible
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

    private StructGuildDinnerInfo _NewDinner = null;
    /// <summary>
    /// When set, NewDinner is written as a length-prefixed embedded message, so the nested type's
    /// own field tags never collide with tags 1 to 3 here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NewDinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StructGuildDinnerInfo NewDinner
    {
      get { return _NewDinner; }
      set { _NewDinner = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
