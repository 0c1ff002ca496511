/*
 * Protobuf contract for one achievement's daily and total counts and daily expiry, kept both as a
 * UTC instant and as time left. AchievementType and LeftDailyExpireSecond are not serialized: they
 * convert to and from the int in member 1 and the TimeSpan in member 5.
 */
using ProtoBuf;
using OwlLibForUnity.Types;
using System;

namespace SM_Share.ClientServerPacket.ShareFormat
{

  [ProtoContract]
  public class AchievementAmountStatus : IAchievementAmountStatus
  {
    public GlobalConsts.AcheivementTypes AchievementType
    {
      get { return (GlobalConsts.AcheivementTypes) AchievementTypeNumber;  }
      set { AchievementTypeNumber = (int)value; }
    }

    [ProtoMember(1)]
    public int  AchievementTypeNumber { get; set; }

    [ProtoMember(2)]
    public long DailyCount { get; set; }

    [ProtoMember(3)]
    public long TotalCount { get; set; }    

    [ProtoMember(4)]
    public DateTime DailyExpireTimeUtc { get; set; }

    [ProtoMember(5)]
    public TimeSpan LeftDailyExpireTime { get; set; }

    public int LeftDailyExpireSecond
    {
      get {  return RoundDown.DoubleToInt32(LeftDailyExpireTime.TotalSeconds); }
      set {  LeftDailyExpireTime = TimeSpan.FromSeconds(value); }
    }

    [ProtoMember(6)]
    public long DailyCountRewardSavePoint { get; set; }
  }
}
