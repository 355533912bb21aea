using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
namespace game.service.data
{
  /// <summary>
  /// The model half of GameProtocols: each contract of this assembly (a class marked
  /// [ProtoContract]) has a key, its place in the contract list, and its fields are written and
  /// read by RuntimeTypeModel.Default from the attributes on the class. RuntimeTypeModel works
  /// on a stream of its own, so its nested contracts and lists never come back here; the fields
  /// are copied one by one between that stream and the caller's writer or reader.
  /// </summary>
  public sealed partial class GameProtocols {
    private static readonly Type[] s_contracts = Array.FindAll(typeof(GameProtocols).Assembly.GetTypes(),
      t => t.IsClass && Attribute.IsDefined(t, typeof(ProtoContractAttribute), false));

    protected override int GetKeyImpl(Type key){
      return Array.IndexOf(s_contracts, key);
    }

    protected override void Serialize(int key, object value, ProtoWriter dest){
      using (MemoryStream ms = new MemoryStream()) {
        RuntimeTypeModel.Default.Serialize(ms, value);
        ms.Position = 0;
        using (ProtoReader source = ProtoReader.Create(ms, null, null)) {
          copyFields(source, dest);
        }
      }
    }

    protected override object Deserialize(int key, object value, ProtoReader source){
      using (MemoryStream ms = new MemoryStream()) {
        using (ProtoWriter dest = ProtoWriter.Create(ms, null, null)) {
          copyFields(source, dest);
          dest.Close();
        }
        ms.Position = 0;
        return RuntimeTypeModel.Default.Deserialize(ms, value, s_contracts[key]);
      }
    }

    /// <summary>
    /// Copies every field up to the end of the reader's message, a length-delimited field
    /// (string, nested contract, packed list) as its raw bytes.
    /// </summary>
    private static void copyFields(ProtoReader source, ProtoWriter dest){
      int field;
      while ((field = source.ReadFieldHeader()) > 0) {
        WireType wireType = source.WireType;
        ProtoWriter.WriteFieldHeader(field, wireType, dest);
        switch (wireType) {
          case WireType.Variant:
            ProtoWriter.WriteUInt64(source.ReadUInt64(), dest);
            break;
          case WireType.Fixed32:
            ProtoWriter.WriteUInt32(source.ReadUInt32(), dest);
            break;
          case WireType.Fixed64:
            ProtoWriter.WriteUInt64(source.ReadUInt64(), dest);
            break;
          default:
            ProtoWriter.WriteBytes(ProtoReader.AppendBytes(null, source), dest);
            break;
        }
      }
    }

    internal static MsgFightResult.FightResult Read(MsgFightResult.FightResult value, ProtoReader reader){
      return (MsgFightResult.FightResult)reader.ReadInt32();
    }
    internal static StructBattlefieldUserInfo.HordeType Read(StructBattlefieldUserInfo.HordeType value, ProtoReader reader){
      return (StructBattlefieldUserInfo.HordeType)reader.ReadInt32();
    }
    internal static StructFightRoleInitInfo.HordeType Read(StructFightRoleInitInfo.HordeType value, ProtoReader reader){
      return (StructFightRoleInitInfo.HordeType)reader.ReadInt32();
    }
    internal static StructFightRoleInitInfo.RoleType Read(StructFightRoleInitInfo.RoleType value, ProtoReader reader){
      return (StructFightRoleInitInfo.RoleType)reader.ReadInt32();
    }
  }
}
