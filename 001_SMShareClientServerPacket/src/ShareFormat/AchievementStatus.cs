/*
 * Same protobuf layout as AchievementAmountStatus for members 1 to 6, with the same typed enum and
 * seconds views over the raw int and TimeSpan, plus member 7 for a total count save point.
 */
using ProtoBuf;
using OwlLibForUnity.Types;
using System;

namespace SM_Share.ClientServerPacket.ShareFormat
{

  [ProtoContract]
  public class AchievementStatus : IAchievementAmountStatus
  {
    public GlobalConsts.AcheivementTypes AchievementType
    {
      get { return (GlobalConsts.AcheivementTypes)AchievementTypeNumber; }
      set { AchievementTypeNumber = (int)value; }
    }

    [ProtoMember(1)]
    public int AchievementTypeNumber { get; set; }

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
      get { return RoundDown.DoubleToInt32(LeftDailyExpireTime.TotalSeconds); }
      set { LeftDailyExpireTime = TimeSpan.FromSeconds(value); }
    }

    [ProtoMember(6)]
    public long DailyCountRewardSavePoint { get; set; }

    /// <summary>
    /// Only this field is absent from AchievementAmountStatus; because members 1 to 6 share numbers
    /// and types, a payload of either class reads into the other, with field 7 skipped or left at
    /// zero.
    /// </summary>
    [ProtoMember(7)]
    public long TotalCountRewardSavePoint { get; set; }
  }
}
