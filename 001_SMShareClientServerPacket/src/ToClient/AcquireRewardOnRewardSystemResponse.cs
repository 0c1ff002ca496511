/*
 * Protobuf response to a reward-acquire request: a result code, plus the type and id of the reward
 * record involved.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class AcquireRewardOnRewardSystemResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// These are the codes ResultNumber may hold, listed out of numeric order. ResultNumber is
        /// a plain int, so values outside this list still deserialize.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            REWARD_SYSTEM_ALREADY_ACQUIRE   = 561,
            REWARD_SYSTEM_INVALID_REWARD_RECORD_ID = 562,
        }
        [ProtoMember(2)]
        public int RewardRecordType;
        [ProtoMember(3)]
        public int RewardRecordId;
    }
}
