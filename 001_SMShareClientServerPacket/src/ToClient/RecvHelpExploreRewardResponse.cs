/*
 * Protobuf response for collecting help-exploration rewards: a result code, the number of users
 * counted, and the money acquired.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class RecvHelpExploreRewardResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// NotExistExploreReward (552) is this response's own code; the other codes are shared with
        /// the other responses.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NotExistExploreReward           = 552, 
        }
        [ProtoMember(2)]
        public int RecvUserCount;
        [ProtoMember(3)]
        public int AcquireRewardMoney;
    }
}
