/*
 * Reply to unlocking a town avatar slot: it names the slot as a short and reports the money and
 * star spent. Its specific failures are 691 NEED_SYNC_TOWN_AVATA and 511 NEED_SYNC_CURRENCY.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class UnlockTownAvataSlotResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_TOWN_AVATA = 691,
            NEED_SYNC_CURRENCY = 511,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public short TownAvataSlot;
        [ProtoMember(3)]
        public int UseMoney;
        [ProtoMember(4)]
        public int UseStar;
    }
}
