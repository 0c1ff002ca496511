/*
 * Protobuf response to sending a present to one friend: a result code, the friend's key, and an
 * achievement status.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class SendPresentToFriendResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// ALREAY_PRESENT (543) and ACHIEVEMENT_INCREASE_FAILED (671) are the codes specific to
        /// this response.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            ALREAY_PRESENT                  = 543,
            ACHIEVEMENT_INCREASE_FAILED     = 671,
        }
        [ProtoMember(2)]
        public long TargetFriendUserKey;
        /// <summary>
        /// This is the backing field for AchievementStatus. The getter replaces null with a new
        /// status and keeps it, so reading never yields null.
        /// </summary>
        AchievementAmountStatus achievementStatus;
        [ProtoMember(3)]
        public AchievementAmountStatus AchievementStatus
        {
            get
            {
                return achievementStatus ?? (achievementStatus = new AchievementAmountStatus());
            }
            set
            {
                achievementStatus = value;
            }
        }
    }
}
