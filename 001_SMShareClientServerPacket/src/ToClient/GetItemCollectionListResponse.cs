/*
 * Reply that carries the item collection as BitGroupListRow rows, with GetTalkCollection
 * converting them into a LinearDataStorageWithEnable.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetItemCollectionListResponse : IToClientPacketBase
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
        List<BitGroupListRow> itemCollectionList;
        [ProtoMember(2)]
        public List<BitGroupListRow> ItemCollectionList
        {
            // The getter stores and returns an empty list when the field is null, so the
            // conversion below never receives null.
            get => (itemCollectionList == null) ? itemCollectionList = new List<BitGroupListRow>() : itemCollectionList;
            set => itemCollectionList = value;
        }
        /// <summary>
        /// This converts ItemCollectionList with the key "ITEM_COLLECION", spelled exactly as
        /// shown, and with 60, building a new storage on each call.
        /// </summary>
        public ShareUserGameDataFormat.LinearDataStorageWithEnable GetTalkCollection() => BitGroupListRow.ToLinearDataStorageWithEnable("ITEM_COLLECION", ItemCollectionList, 60); // 아이템 도감
    }
}
