/*
 * Protobuf response to removing a friend: a result code, the friend's key, and the time left
 * before another removal is allowed.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class RemoveFriendResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// NOT_ENOUGH_FRIEND_REMOVE_TIME (539) and NOT_EXIST_FRIEND (542) are the failures specific
        /// to removal.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NOT_ENOUGH_FRIEND_REMOVE_TIME   = 539, 
            NOT_EXIST_FRIEND                = 542,
        }
        [ProtoMember(2)]
        public long TargetFriendUserKey;
        [ProtoMember(3)]
        public System.TimeSpan LeftNextRemovableTime;
    }
}
