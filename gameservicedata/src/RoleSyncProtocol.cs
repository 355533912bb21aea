/*
 * Defines protobuf-net message contracts for role data: request types carry a CharacterId at field
 * 1, and result types put a Result string at field 1 followed by the values they report, such as a
 * currency amount, a level, a mail block or task lists. Each class only holds data. Its public
 * properties map through ProtoMember numbers to wire fields, and its private backing fields start
 * at the same values the DefaultValue attributes name, so an omitted field reads back as its
 * initializer. Every class also implements IExtensible and keeps the fields it does not map in its
 * own extensionObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;



namespace game
{
namespace service
{
namespace data
{
/// <summary>
/// Carries a gold amount beside Result. As an example, Result "ok" with Gold 300 serializes as 0x0A
/// 0x02 'o' 'k' followed by 0x10 0xAC 0x02. With Result "" and Gold 0, both properties equal their
/// DefaultValue, nothing is written, and the message is empty.
/// </summary>
[ProtoContract(Name="MsgSyncRoleGoldResult")]
[Serializable]
public class MsgSyncRoleGoldResult : IExtensible
{
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not map. It stays null until
    /// Extensible.GetExtensionObject creates it on demand.
    /// </summary>
    private IExtension extensionObject;

    private string _Result = "";
    /// <summary>
    /// This initializer must stay equal to the DefaultValue on Gold. protobuf-net skips writing a
    /// value that equals DefaultValue, and a reader that finds no field 2 keeps the initializer, so
    /// 0 survives a round trip only because both agree.
    /// </summary>
    private int _Gold = 0;

    /// <summary>
    /// Field 1 is a length-delimited UTF-8 string. Because an empty string equals the DefaultValue,
    /// it is left off the wire rather than sent as a zero-length field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Non-negative values take one to five bytes,
    /// while any negative value takes ten.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="Gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int Gold
    {
         get { return _Gold;}
         set { _Gold = value;}
    }

    #region IExtensible 接口

    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an
    /// IExtensible reference. createIfMissing decides whether an absent extension object is created
    /// or null comes back.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        // Passing the field by ref lets the helper store a newly created extension object in
        // extensionObject, so later calls get the same instance.
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Same layout as the gold result, with FightPower at field 2 encoded as a plain varint.
/// </summary>
[ProtoContract(Name="MsgSyncRoleFightPowerResult")]
[Serializable]
public class MsgSyncRoleFightPowerResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _FightPower = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="FightPower", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int FightPower
    {
         get { return _FightPower;}
         set { _FightPower = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// A Level of 0 cannot be told apart on the wire from an absent Level, because neither writes field
/// 2.
/// </summary>
[ProtoContract(Name="MsgSyncRoleLevelResult")]
[Serializable]
public class MsgSyncRoleLevelResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _Level = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="Level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int Level
    {
         get { return _Level;}
         set { _Level = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// A request for a role's energy, keyed only by CharacterId at field 1. A CharacterId of 0 matches
/// the DefaultValue and is not written, so the receiver falls back to its initializer 0.
/// </summary>
[ProtoContract(Name="MsgGetRoleEnergyData")]
[Serializable]
public class MsgGetRoleEnergyData : IExtensible
{
    private IExtension extensionObject;

    private int _CharacterId = 0;

    [ProtoMember(1, IsRequired = false, Name="CharacterId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int CharacterId
    {
         get { return _CharacterId;}
         set { _CharacterId = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// The reply to the energy request, pairing Result at field 1 with the Energy value at field 2.
/// </summary>
[ProtoContract(Name="MsgGetRoleEnergyResult")]
[Serializable]
public class MsgGetRoleEnergyResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _Energy = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="Energy", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int Energy
    {
         get { return _Energy;}
         set { _Energy = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Carries a single StructMail sub-message at field 2, not a list of them.
/// </summary>
[ProtoContract(Name="MsgSyncMailResult")]
[Serializable]
public class MsgSyncMailResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    /// <summary>
    /// Null by default. Together with DefaultValue((string)null), this means no field 2 is written
    /// while Mails is unset, and a reader that finds none leaves Mails null, so consumers must
    /// check it before use.
    /// </summary>
    private StructMail _Mails = null;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    /// <summary>
    /// A non-null StructMail is written as a nested length-delimited message under tag byte 0x12,
    /// which is field 2 with wire type 2.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="Mails", DataFormat = DataFormat.Default)]
    [DefaultValue((string)null)]
    public StructMail Mails
    {
         get { return _Mails;}
         set { _Mails = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Same Result-plus-int layout, with AthleticPoint at field 2.
/// </summary>
[ProtoContract(Name="MsgSyncAthleticPointResult")]
[Serializable]
public class MsgSyncAthleticPointResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _AthleticPoint = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="AthleticPoint", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AthleticPoint
    {
         get { return _AthleticPoint;}
         set { _AthleticPoint = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Same Result-plus-int layout, with Contribute at field 2.
/// </summary>
[ProtoContract(Name="MsgSyncContributeResult")]
[Serializable]
public class MsgSyncContributeResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _Contribute = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="Contribute", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int Contribute
    {
         get { return _Contribute;}
         set { _Contribute = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Same Result-plus-int layout, with TowerCoin at field 2.
/// </summary>
[ProtoContract(Name="MsgSyncTowerCoinResult")]
[Serializable]
public class MsgSyncTowerCoinResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _TowerCoin = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="TowerCoin", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int TowerCoin
    {
         get { return _TowerCoin;}
         set { _TowerCoin = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Same Result-plus-int layout, with PetSoul at field 2.
/// </summary>
[ProtoContract(Name="MsgSyncPetSoulResult")]
[Serializable]
public class MsgSyncPetSoulResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _PetSoul = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="PetSoul", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int PetSoul
    {
         get { return _PetSoul;}
         set { _PetSoul = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Reports three counters in fields 2 to 4 beside Result. Each int is omitted when it is 0. For
/// example, a reply with SystemType 3, SystemTimes 0 and SystemFreeTimes 2 writes field 2 and field
/// 4 only, plus field 1 if Result is non-empty.
/// </summary>
[ProtoContract(Name="MsgSyncSystemTimesResult")]
[Serializable]
public class MsgSyncSystemTimesResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private int _SystemType = 0;
    private int _SystemTimes = 0;
    private int _SystemFreeTimes = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="SystemType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int SystemType
    {
         get { return _SystemType;}
         set { _SystemType = value;}
    }
    [ProtoMember(3, IsRequired = false, Name="SystemTimes", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int SystemTimes
    {
         get { return _SystemTimes;}
         set { _SystemTimes = value;}
    }
    [ProtoMember(4, IsRequired = false, Name="SystemFreeTimes", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int SystemFreeTimes
    {
         get { return _SystemFreeTimes;}
         set { _SystemFreeTimes = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// A task query request holding the character and a request type.
/// </summary>
[ProtoContract(Name="MsgGetRoleTaskData")]
[Serializable]
public class MsgGetRoleTaskData : IExtensible
{
    private IExtension extensionObject;

    private int _CharacterId = 0;
    /// <summary>
    /// The initializer 1 matches DefaultValue(1). A RequestType of 1 is never written, and a reader
    /// that finds no field 2 gets 1 back. A value of 0, by contrast, is written explicitly as 0x10
    /// 0x00.
    /// </summary>
    private int _RequestType = 1;

    [ProtoMember(1, IsRequired = false, Name="CharacterId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int CharacterId
    {
         get { return _CharacterId;}
         set { _CharacterId = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="RequestType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(1)]
    public int RequestType
    {
         get { return _RequestType;}
         set { _RequestType = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// The task query reply, with Result and ResultMsg strings, the echoed request type and the task
/// list.
/// </summary>
[ProtoContract(Name="MsgGetRoleTaskResult")]
[Serializable]
public class MsgGetRoleTaskResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private string _ResultMsg = "";
    /// <summary>
    /// Unlike in the request, the default here is 0. A RequestType of 1 is therefore written as
    /// field 3, while 0 is left off.
    /// </summary>
    private int _RequestType = 0;
    /// <summary>
    /// The list is readonly and exposed only through a getter, so protobuf-net fills it in place by
    /// adding each incoming element. It is never null, and an empty list writes nothing.
    /// </summary>
    private readonly List<StructTaskInfo> _AllTaskInfo = new List<StructTaskInfo>();

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="ResultMsg", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string ResultMsg
    {
         get { return _ResultMsg;}
         set { _ResultMsg = value;}
    }
    [ProtoMember(3, IsRequired = false, Name="RequestType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int RequestType
    {
         get { return _RequestType;}
         set { _RequestType = value;}
    }
    /// <summary>
    /// Has no IsRequired or DefaultValue. It is a repeated field in which each StructTaskInfo is
    /// its own length-delimited entry under tag byte 0x22. Merging into an instance that already
    /// holds items appends to them.
    /// </summary>
    [ProtoMember(4, Name="AllTaskInfo", DataFormat = DataFormat.Default)]
    public List<StructTaskInfo> AllTaskInfo
    {
         get { return _AllTaskInfo;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// A request to finish one task, naming it by TaskMainID at field 3 beside the character and
/// request type.
/// </summary>
[ProtoContract(Name="MsgFinishRoleTaskData")]
[Serializable]
public class MsgFinishRoleTaskData : IExtensible
{
    private IExtension extensionObject;

    private int _CharacterId = 0;
    /// <summary>
    /// Follows the same default-1 rule as RequestType in the task query request: a value of 1 is
    /// omitted and read back from the initializer.
    /// </summary>
    private int _RequestType = 1;
    private int _TaskMainID = 0;

    [ProtoMember(1, IsRequired = false, Name="CharacterId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int CharacterId
    {
         get { return _CharacterId;}
         set { _CharacterId = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="RequestType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(1)]
    public int RequestType
    {
         get { return _RequestType;}
         set { _RequestType = value;}
    }
    [ProtoMember(3, IsRequired = false, Name="TaskMainID", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int TaskMainID
    {
         get { return _TaskMainID;}
         set { _TaskMainID = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// The reply to finishing a task. It echoes TaskMainID and lists each reward as an int, plus a list
/// of reward items.
/// </summary>
[ProtoContract(Name="MsgFinishRoleTaskResult")]
[Serializable]
public class MsgFinishRoleTaskResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    private string _ResultMsg = "";
    private int _TaskMainID = 0;
    private int _AwardExp = 0;
    private int _AwardGuildCondition = 0;
    private int _AwardMoney = 0;
    private int _AwardGold = 0;
    private int _AwardGuildExp = 0;
    /// <summary>
    /// Follows the same readonly, getter-only list rule. Each StructMailItem is written as its own
    /// entry under tag byte 0x4A, which is field 9 with wire type 2.
    /// </summary>
    private readonly List<StructMailItem> _AwardItems = new List<StructMailItem>();
    /// <summary>
    /// Only the ProtoMember numbers fix the wire layout, not the declaration order of the backing
    /// fields.
    /// </summary>
    private int _AwardAreaPoint = 0;

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="ResultMsg", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string ResultMsg
    {
         get { return _ResultMsg;}
         set { _ResultMsg = value;}
    }
    [ProtoMember(3, IsRequired = false, Name="TaskMainID", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int TaskMainID
    {
         get { return _TaskMainID;}
         set { _TaskMainID = value;}
    }
    [ProtoMember(4, IsRequired = false, Name="AwardExp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardExp
    {
         get { return _AwardExp;}
         set { _AwardExp = value;}
    }
    [ProtoMember(5, IsRequired = false, Name="AwardGuildCondition", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardGuildCondition
    {
         get { return _AwardGuildCondition;}
         set { _AwardGuildCondition = value;}
    }
    [ProtoMember(6, IsRequired = false, Name="AwardMoney", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardMoney
    {
         get { return _AwardMoney;}
         set { _AwardMoney = value;}
    }
    [ProtoMember(7, IsRequired = false, Name="AwardGold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardGold
    {
         get { return _AwardGold;}
         set { _AwardGold = value;}
    }
    [ProtoMember(8, IsRequired = false, Name="AwardGuildExp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardGuildExp
    {
         get { return _AwardGuildExp;}
         set { _AwardGuildExp = value;}
    }
    [ProtoMember(9, Name="AwardItems", DataFormat = DataFormat.Default)]
    public List<StructMailItem> AwardItems
    {
         get { return _AwardItems;}
    }
    /// <summary>
    /// Field 10 still takes a single tag byte, 0x50, because field numbers up to 15 fit into one
    /// byte together with the wire type.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name="AwardAreaPoint", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int AwardAreaPoint
    {
         get { return _AwardAreaPoint;}
         set { _AwardAreaPoint = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Pairs a task with a status int and is the element type of the SyncTasks list. Its numbering
/// starts at 2, so any field-1 data read for this type ends up only in extensionObject.
/// </summary>
[ProtoContract(Name="StructSyncTask")]
[Serializable]
public class StructSyncTask : IExtensible
{
    private IExtension extensionObject;

    private StructTaskInfo _task = null;
    private int _Status = 0;

    /// <summary>
    /// The lower-case property name and Name only affect naming. The wire uses number 2, so
    /// renaming the property keeps the format, while changing the number does not.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="task", DataFormat = DataFormat.Default)]
    [DefaultValue((string)null)]
    public StructTaskInfo task
    {
         get { return _task;}
         set { _task = value;}
    }
    /// <summary>
    /// Status defaults to 0, so a status of 0 is absent on the wire and is restored from the
    /// initializer on read.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name="Status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int Status
    {
         get { return _Status;}
         set { _Status = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Sends a batch of task status changes as repeated StructSyncTask entries at field 2, after
/// Result.
/// </summary>
[ProtoContract(Name="MsgSyncRoleTaskStatusResult")]
[Serializable]
public class MsgSyncRoleTaskStatusResult : IExtensible
{
    private IExtension extensionObject;

    private string _Result = "";
    /// <summary>
    /// Follows the same readonly list rule. It starts empty, and an empty batch adds no bytes
    /// beyond Result.
    /// </summary>
    private readonly List<StructSyncTask> _SyncTasks = new List<StructSyncTask>();

    [ProtoMember(1, IsRequired = false, Name="Result", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string Result
    {
         get { return _Result;}
         set { _Result = value;}
    }
    [ProtoMember(2, Name="SyncTasks", DataFormat = DataFormat.Default)]
    public List<StructSyncTask> SyncTasks
    {
         get { return _SyncTasks;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    



/// <summary>
/// Asks for one pet of one character. Each id is left off the wire when it is 0 and read back as 0
/// from its initializer.
/// </summary>
[ProtoContract(Name="MsgGetPetInfoData")]
[Serializable]
public class MsgGetPetInfoData : IExtensible
{
    private IExtension extensionObject;

    private int _CharacterId = 0;
    private int _PetId = 0;

    [ProtoMember(1, IsRequired = false, Name="CharacterId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int CharacterId
    {
         get { return _CharacterId;}
         set { _CharacterId = value;}
    }
    [ProtoMember(2, IsRequired = false, Name="PetId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int PetId
    {
         get { return _PetId;}
         set { _PetId = value;}
    }

    #region IExtensible 接口

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}


    


}
}
}
