/*
 * Protobuf response that reports, for one exploration id, whether that exploration is complete,
 * next to a result code.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetExploreCompleteValueResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// InvalidExplorationID (546) is the only code here beyond the set shared with the other
        /// responses.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            InvalidExplorationID            = 546, 
        }
        [ProtoMember(2)]
        public int ExploreId;
        [ProtoMember(3)]
        public bool IsComplete;
    }
}
