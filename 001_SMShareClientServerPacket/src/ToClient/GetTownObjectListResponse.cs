/*
 * Reply that lists the user's town object slots as TownObjectSlot entries. Besides the shared
 * codes, it declares 308 CANNOT_FOUND_USER alongside 502 NotExistAccountFromUUID.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetTownObjectListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            CANNOT_FOUND_USER = 308,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        List<TownObjectSlot> townObjectSlotList;
        [ProtoMember(2)]
        public List<TownObjectSlot> TownObjectSlotList
        {
            // The getter replaces a null list with an empty one and keeps it, so an absent list
            // reads as zero slots.
            get => (townObjectSlotList == null) ? townObjectSlotList = new List<TownObjectSlot>() : townObjectSlotList;
            set => townObjectSlotList = value;
        }
    }
}
