/*
 * Protobuf response to selling an inventory item: a result code, the item id and count sold, and
 * the money acquired.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class SellInventoryItemResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// NEED_SYNC_INVENTORY (515) is the only sale-specific code listed here.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_INVENTORY             = 515,
        }
        [ProtoMember(2)]
        public int SellInventoryItemId;
        [ProtoMember(3)]
        public int SellInventoryItemCount;
        [ProtoMember(4)]
        public int AcquireMoney;
    }
}
