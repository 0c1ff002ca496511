/*
 * Describes one achievement's progress: a daily and a total count, and when the daily count
 * expires, as a UTC time and as a remaining span.
 */
using System;
namespace SM_Share.ClientServerPacket.ShareFormat
{
    public interface IAchievementAmountStatus
    {
        GlobalConsts.AcheivementTypes AchievementType { get; set; }

        int AchievementTypeNumber { get; set; }

        Int64 DailyCount { get; set; }

        Int64 TotalCount { get; set; }

        DateTime DailyExpireTimeUtc { get; set; }

        TimeSpan LeftDailyExpireTime { get; set; }
    }
}
