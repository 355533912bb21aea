/*
 * Carries CharacterId and TalkType integers at tags 1 and 2 and a TalkMsg string at tag 3, as a
 * protobuf-net message. Each field sits at its default (0 or "") until set and is omitted on write
 * while it does. So an empty TalkMsg is not sent, and a reader sees "" for it.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSendTalMsgData")]
  public class MsgSendTalMsgData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    private int _CharacterId = 0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CharacterId
    {
      get { return _CharacterId; }
      set { _CharacterId = value; }
    }

    private int _TalkType = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TalkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TalkType
    {
      get { return _TalkType; }
      set { _TalkType = value; }
    }

    private string _TalkMsg = "";
    /// <summary>
    /// TalkMsg is written as a length-prefixed UTF-8 string. Setting it to null also skips the
    /// field, and a reader then gets the "" initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TalkMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TalkMsg
    {
      get { return _TalkMsg; }
      set { _TalkMsg = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
