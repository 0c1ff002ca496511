/*
 * Reply to placing a town object: ChangeTownObjectSlot carries the changed slot and
 * AcquireInventoryItemId carries an item id. A value of 0 in either place is treated as no item.
 * UseInventoryItemId and the two IsEmpty checks read those values without adding wire fields.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class EquipTownObjectResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_INVENTORY = 515,
            NEED_SYNC_TOWN_OBJECT = 711,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        TownObjectSlot changeTownObjectSlot;
        [ProtoMember(2)]
        public TownObjectSlot ChangeTownObjectSlot 
        {
            get => (changeTownObjectSlot == null) ? changeTownObjectSlot = new TownObjectSlot() : changeTownObjectSlot;
            set => changeTownObjectSlot = value;
        }

        [ProtoMember(3)]
        public int AcquireInventoryItemId = 0;

        /// <summary>
        /// This value is derived, not sent. An empty slot gives 0, and any other slot gives its
        /// ObjectId, so a slot holding object 1234 yields 1234. Reading it goes through
        /// ChangeTownObjectSlot, which creates an empty slot if none was set.
        /// </summary>
        public int UseInventoryItemId
        {
            get
            {
                if(ChangeTownObjectSlot.IsEmpty()) return 0;
                return ChangeTownObjectSlot.ObjectId;
            }
        }

        public bool IsEmptyAcquireInventoryItem()
        {
            // Only the 0 default, which the field starts with, counts as empty; any other id,
            // including a negative one, counts as present.
            if (AcquireInventoryItemId == 0) return true;
            return false;
        }

        public bool IsEmptyUseInventoryItemId()
        {
            // This runs the same test on UseInventoryItemId, so both an empty slot and a non-empty
            // slot whose ObjectId is 0 return true.
            if (UseInventoryItemId == 0) return true;
            return false;
        }
    }
}
