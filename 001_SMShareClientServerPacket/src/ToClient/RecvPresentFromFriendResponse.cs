/*
 * Protobuf response to receiving a friend's present: a result code, the friend's user key, and the
 * inventory item id and count granted.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class RecvPresentFromFriendResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// NEED_SYNC_FRIEND (519) and NEED_SYNC_INVENTORY (515) are the codes specific to this
        /// response; they are listed out of numeric order.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_FRIEND                = 519,
            NEED_SYNC_INVENTORY             = 515,
        }
        [ProtoMember(2)]
        public long TargetFriendUserKey;
        [ProtoMember(3)]
        public int RewardInventoryItemId;
        [ProtoMember(4)]
        public int ReweardInventoryItemCount;
    }
}
