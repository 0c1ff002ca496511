/*
 * Reply that lists the town object slots changed by a move, as TownObjectSlot entries. Its code
 * 711 NEED_SYNC_TOWN_OBJECT carries the same number as in EquipTownObjectResponse.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class MoveTownObjectResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_TOWN_OBJECT = 711,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        List<TownObjectSlot> moveObjectSlotList;
        [ProtoMember(2)]
        public List<TownObjectSlot> MoveObjectSlotList
        {
            // The getter is null-safe and stores a new empty list on first read, so a reply
            // without moved slots reads as an empty list.
            get => (moveObjectSlotList == null) ? moveObjectSlotList = new List<TownObjectSlot>() : moveObjectSlotList;
            set => moveObjectSlotList = value;
        }
    }
}
