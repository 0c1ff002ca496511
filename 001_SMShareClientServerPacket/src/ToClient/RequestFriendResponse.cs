/*
 * Protobuf response to sending a friend request, holding a result code and the key of the targeted
 * user.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class RequestFriendResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// Besides the shared codes, this covers both invite states (540, 541) and a full friend
        /// list: FRIEND_FULL (533) and FRIEND_TARGET_FULL (534).
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            INVITED_FRIEND                  = 540,
            ALREAY_INVITE_FRIEND            = 541,
            FRIEND_FULL                     = 533,
            FRIEND_TARGET_FULL              = 534,
        }
        [ProtoMember(2)]
        public long TargetUserKey;
    }
}
