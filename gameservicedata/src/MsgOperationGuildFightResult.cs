/*
 * Carries a reply of two strings and three integers as a protobuf-net message, with tags 1 to 5 in
 * declaration order. Result and ResultMsg default to empty strings and the three integers to 0.
 * Any field still at its default is skipped on write, so a reader cannot tell a sent 0 or "" from
 * an absent field. Unknown tags are held in extensionObject so they survive a round trip.
 */
using System;
using ProtoBuf;

namespace game.service.data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgOperationGuildFightResult")]
  public class MsgOperationGuildFightResult : global::ProtoBuf.IExtensible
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

    private int _OperationId = 0;
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire, so renumbering OperationId,
    /// OperatCounts or OperatTimes breaks decoding against peers built with the old numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OperationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperationId
    {
      get { return _OperationId; }
      set { _OperationId = value; }
    }

    private int _OperatCounts = 0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"OperatCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperatCounts
    {
      get { return _OperatCounts; }
      set { _OperatCounts = value; }
    }

    private int _OperatTimes = 0;
    /// <summary>
    /// As with the other integers here, a negative OperatTimes is encoded in ten bytes under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"OperatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
