/*
 * Reply with the interior inventory packed as BitGroupListRow rows; GetInteriorInventory unpacks
 * them into a LinearDataStorageWithEnable.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;
using System.Collections.Generic;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetInteriorInventoryListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        List<BitGroupListRow> interiorInventoryList;
        [ProtoMember(2)]
        public List<BitGroupListRow> InteriorInventoryList
        {
            // A null list is lazily replaced with an empty one, so the helper below always has a
            // list to convert.
            get => (interiorInventoryList == null) ? interiorInventoryList = new List<BitGroupListRow>() : interiorInventoryList;
            set => interiorInventoryList = value;
        }

        /// <summary>
        /// This uses the key "INTERIOR_INVENTORY" and the same 60 as the other BitGroupListRow
        /// conversions in these responses. The storage is rebuilt on every call, so callers that
        /// need it repeatedly should keep the result.
        /// </summary>
        public ShareUserGameDataFormat.LinearDataStorageWithEnable GetInteriorInventory() => BitGroupListRow.ToLinearDataStorageWithEnable("INTERIOR_INVENTORY", InteriorInventoryList, 60);
    }
}
