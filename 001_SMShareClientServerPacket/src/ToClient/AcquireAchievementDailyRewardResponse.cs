/*
 * Reply to a daily achievement reward claim, serialized with protobuf-net. ResultNumber carries
 * the outcome, and the other members report the achievement type, the saved point total, the
 * condition count and the granted reward item. The numbers in the ProtoMember attributes are the
 * wire tags, so both sides must keep them unchanged.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class AcquireAchievementDailyRewardResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            ACHIEVEMENT_RESET_FAILED = 672,
            ACHIEVEMENT_REWARD_POINT_SAVE_FAILED = 673,
            INVALID_REWARD_ITEM = 553,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public GlobalConsts.AcheivementTypes AchievementType;
        [ProtoMember(3)]
        public long DailyCountRewardSavePoint { get; set; }
        [ProtoMember(4)]
        public int AchievementConditionCount;
        [ProtoMember(5)]
        public GlobalConsts.ItemTypes RewardItemType;
        [ProtoMember(6)]
        public int RewardItemId;
        [ProtoMember(7)]
        public int RewardItemCount;
    }
}
