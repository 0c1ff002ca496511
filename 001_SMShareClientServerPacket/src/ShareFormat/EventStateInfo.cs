/*
 * Protobuf contract describing one event: its key, type, execute id, name and repeat flag, then
 * its open window as time left until start and until end, a login accumulation id, and a limit
 * type with two parameters. The seconds properties are unserialized int views over the two
 * TimeSpans.
 */
using ProtoBuf;
using OwlLibForUnity.Types;
using System;

namespace SM_Share.ClientServerPacket.ShareFormat
{
  [ProtoContract]
  public class EventStateInfo
  {
    [ProtoMember(1)]
    public int EventKey;

    [ProtoMember(2)]
    public GlobalConsts.EventTypes EventType;

    [ProtoMember(3)]
    public int ExcuteId;

    [ProtoMember(4)]
    public string EventName;

    [ProtoMember(5)]
    public bool IsRepeatable;

    //---------------이벤트 오픈 데이터--------------

    [ProtoMember(6)]
    public TimeSpan LeftEnableStartTime;

    [ProtoMember(7)]
    public TimeSpan LeftEnableEndTime;

    [ProtoMember(8)]
    public int LoginAccuEventId;

    [ProtoMember(9)]
    public GlobalConsts.EventLimitType LimitType;

    [ProtoMember(10)]
    public int LimitParam_1;

    [ProtoMember(11)]
    public int LimitParam_2;

    /// <summary>
    /// Reading converts TotalSeconds through RoundDown.DoubleToInt32; writing replaces the TimeSpan
    /// with a whole-second value.
    /// </summary>
    public int LeftEnableStartSecond
    {
      get { return RoundDown.DoubleToInt32(LeftEnableStartTime.TotalSeconds); }
      set { LeftEnableStartTime = TimeSpan.FromSeconds(value); }
    }

    public int LeftEnableEndSecond
    {
      get { return RoundDown.DoubleToInt32(LeftEnableEndTime.TotalSeconds); }
      set { LeftEnableEndTime = TimeSpan.FromSeconds(value); }
    }


  }  
}
