/*
 * Carries a single CharacterId at tag 1 as a protobuf-net message. 0 is the default and is not
 * written, so a message holding 0 serializes to no field bytes unless extension data was captured.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildFightAgainstData")]
  public class MsgRequestGuildFightAgainstData : global::ProtoBuf.IExtensible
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

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
