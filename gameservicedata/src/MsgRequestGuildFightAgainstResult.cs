/*
 * Carries a reply as a protobuf-net message: Result and ResultMsg strings at tags 1 and 2, and a
 * nested StructGuildFightData at tag 3. GuildFightData starts null and a null value is not
 * written. A decoded message without tag 3 leaves it null, so readers must check it before use.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildFightAgainstResult")]
  public class MsgRequestGuildFightAgainstResult : global::ProtoBuf.IExtensible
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

    private StructGuildFightData _GuildFightData = null;
    /// <summary>
    /// DataFormat.Default on a reference type writes it as a length-prefixed embedded message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GuildFightData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StructGuildFightData GuildFightData
    {
      get { return _GuildFightData; }
      set { _GuildFightData = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
