/*
 * Server reply listing treasure hunt slots under a result code, serialized with protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetTreasureHuntSlotListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }


        List<TreasureHuntSlot> treasureHuntSlotList;
        [ProtoMember(2)]
        public List<TreasureHuntSlot> TreasureHuntSlotList
        {
            // Lazily created, so a reply with no slots reads as an empty list rather than null.
            get { return treasureHuntSlotList ?? (treasureHuntSlotList = new List<TreasureHuntSlot>()); }
            set { treasureHuntSlotList = value; }
        }
    }
}
