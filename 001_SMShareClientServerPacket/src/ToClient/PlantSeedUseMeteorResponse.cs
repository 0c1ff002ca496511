/*
 * Protobuf response to planting a seed with a meteor: a result code, the resulting flowerpot, the
 * money spent and an achievement status. ToShareUserDataFormat converts the flowerpot into the
 * shared user-data form, stamped with the current local time.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class PlantSeedUseMeteorResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        public enum Results
        {
            Success                         =   0,
            UnkownFailed                    =   2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SNYC_FLOWERS               = 512,
            NEED_SYNC_CURRENCY              = 511,
            NEED_SYNC_METEOR                = 579,
            ACHIEVEMENT_INCREASE_FAILED     = 671,
        }
        [ProtoMember(2)]
        public FlowerpotData Flowerpot;
        [ProtoMember(3)]
        public int UseMoney;
        /// <summary>
        /// This is the backing field for PlantByMeteorAchievementState. The getter creates an empty
        /// status on first read, so callers never get null.
        /// </summary>
        AchievementAmountStatus plantByMeteorAchievementState;
        [ProtoMember(4)]
        public AchievementAmountStatus PlantByMeteorAchievementState
        {
            get
            {
                return plantByMeteorAchievementState ?? (plantByMeteorAchievementState = new AchievementAmountStatus());
            }
            set
            {
                plantByMeteorAchievementState = value;
            }
        }
        /// <summary>
        /// This reads the Flowerpot field directly, which has no null fallback, so Flowerpot must
        /// be set before the call. DateTime.Now gives local time, not UTC.
        /// </summary>
        public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat()
        {
            System.DateTime dt = System.DateTime.Now;
            return Flowerpot.ToShareUserDataFormat(dt);
        }
    }
}
