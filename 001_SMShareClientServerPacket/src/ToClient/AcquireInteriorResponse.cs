/*
 * Reply to acquiring an interior item: it echoes the interior id and reports what was spent as
 * money, star, and an item id with its count. Codes such as 511 NEED_SYNC_CURRENCY and 515
 * NEED_SYNC_INVENTORY share their names and numbers with other responses here.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class AcquireInteriorResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_INVENTORY = 515,
            NEED_SYNC_INTERIOR_INVENTORY = 681,
            NEED_SYNC_CURRENCY = 511,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public int InteriorId;
        [ProtoMember(3)]
        public int UseMoney;
        [ProtoMember(4)]
        public int UseStar;
        [ProtoMember(5)]
        public int UseItemId;
        [ProtoMember(6)]
        public int UseItemCount;
    }
}
