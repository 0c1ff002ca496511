/*
 * Reply to shortening a running exploration with interval regen. It names the exploration and the
 * regen type, the count used, the time left afterwards and the achievement progress sent with it.
 * ExploreLeftSecond is a whole-second view of ExploreLeftTime that is computed on read and never
 * sent.
 */
using System;

using ProtoBuf;

using OwlLibForUnity.Types;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using static GlobalConsts;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class DecreaseExploreLeftTimeForIntervalRegenResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_RUNNING_EXPLORE = 570,
            INTERVAL_REGEN_DECREASE_FAILED = 662,
            InvalidExplorationID = 546,
            ACHIEVEMENT_INCREASE_FAILED = 671,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public int ExploreId;
        [ProtoMember(3)]
        public IntervalRegenTypes IntervalRegenType;
        [ProtoMember(4)]
        public int UseIntervalRegenCount;
        [ProtoMember(5)]
        public TimeSpan ExploreLeftTime;
        /// <summary>
        /// This is not a ProtoMember, so it is derived on each read. For example, a left time of 1
        /// min 30.5 s gives TotalSeconds 90.5, which RoundDown.DoubleToInt32 turns into the int.
        /// </summary>
        public int ExploreLeftSecond => RoundDown.DoubleToInt32(ExploreLeftTime.TotalSeconds);
        AchievementAmountStatus achievementStatus;
        [ProtoMember(6)]
        public AchievementAmountStatus AchievementStatus 
        {
            // When the backing field is null, the getter stores and returns a new empty
            // AchievementAmountStatus. Readers therefore never see null, even if no status was
            // set.
            get => (achievementStatus == null) ? achievementStatus = new AchievementAmountStatus() : achievementStatus; 
            set => achievementStatus = value; 
        }
    }
}
