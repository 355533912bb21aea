/*
 * Four object-typed adapters, each of which turns a boxed value and a ProtoReader into a call on
 * the typed Read overload for one nested type, and boxes the result. A null value is replaced by
 * that type's default.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.ServiceModel;
namespace game.service.data
{
  public sealed partial class GameProtocols : TypeModel {
    internal static object ReadFightResult(object value, ProtoReader reader){
      // A non-null value must already be a boxed FightResult, or the cast throws
      // InvalidCastException.
      if (value != null) {
        return GameProtocols.Read((MsgFightResult.FightResult)value, reader);
      }
      // A null value reaches this line, so Read receives default(FightResult).
      return GameProtocols.Read(default(MsgFightResult.FightResult), reader);
    }
    /// <summary>
    /// The two HordeType types are separate nested types, so each gets its own adapter.
    /// </summary>
    internal static object ReadBattlefieldHordeType(object value, ProtoReader reader){
      if (value != null) {
        return GameProtocols.Read((StructBattlefieldUserInfo.HordeType)value, reader);
      }
      return GameProtocols.Read(default(StructBattlefieldUserInfo.HordeType), reader);
    }
    internal static object ReadFightRoleHordeType(object value, ProtoReader reader){
      if (value != null) {
        return GameProtocols.Read((StructFightRoleInitInfo.HordeType)value, reader);
      }
      return GameProtocols.Read(default(StructFightRoleInitInfo.HordeType), reader);
    }
    /// <summary>
    /// This follows the same pattern, with RoleType as the target type.
    /// </summary>
    internal static object ReadFightRoleType(object value, ProtoReader reader){
      if (value != null) {
        return GameProtocols.Read((StructFightRoleInitInfo.RoleType)value, reader);
      }
      return GameProtocols.Read(default(StructFightRoleInitInfo.RoleType), reader);
    }
  }
}
