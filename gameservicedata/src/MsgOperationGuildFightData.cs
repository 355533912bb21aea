/*
 * Carries two integers, CharacterId at tag 1 and OperationId at tag 2, as a protobuf-net message.
 * Both default to 0, and a 0 value is omitted when serializing, so sending 0 and sending nothing
 * decode the same way.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgOperationGuildFightData")]
  public class MsgOperationGuildFightData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    private int _CharacterId = 0;
    /// <summary>
    /// TwosComplement writes a plain varint: small positive ids take one or two bytes, while any
    /// negative id takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CharacterId
    {
      get { return _CharacterId; }
      set { _CharacterId = value; }
    }

    private int _OperationId = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OperationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperationId
    {
      get { return _OperationId; }
      set { _OperationId = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
