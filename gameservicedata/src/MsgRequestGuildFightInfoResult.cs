/*
 * Carries a reply as a protobuf-net message: Result and ResultMsg strings at tags 1 and 2, plus a
 * StructGuildFightData.StructGuildFightScreen at tag 3. The tag 3 property is called
 * GuildFightData but holds the nested StructGuildFightScreen type, so code filling it must build
 * that nested type. It starts null and is skipped on write while null. It stays null after
 * decoding a message that lacks tag 3.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildFightInfoResult")]
  public class MsgRequestGuildFightInfoResult : global::ProtoBuf.IExtensible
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

    private StructGuildFightData.StructGuildFightScreen _GuildFightData = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GuildFightData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StructGuildFightData.StructGuildFightScreen GuildFightData
    {
      get { return _GuildFightData; }
      set { _GuildFightData = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
