/*
 * Server reply carrying talk collection rows as BitGroupListRow entries; GetTalkCollection turns
 * them into a LinearDataStorageWithEnable for client use.
 */
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;
using ShareUserGameDataFormat;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetTalkCollectionListResponse : IToClientPacketBase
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

        List<BitGroupListRow> talkCollectionList;
        [ProtoMember(2)]
        public List<BitGroupListRow> TalkCollectionList
        {
            get { return talkCollectionList ?? (talkCollectionList = new List<BitGroupListRow>()); }
            set { talkCollectionList = value; }
        }

        /// <summary>
        /// Delegates to BitGroupListRow.ToLinearDataStorageWithEnable with the key spelled
        /// TALK_COLLECION. The property getter guarantees that a non-null, possibly empty list is
        /// passed.
        /// </summary>
        public LinearDataStorageWithEnable GetTalkCollection()
        {
            return BitGroupListRow.ToLinearDataStorageWithEnable("TALK_COLLECION",
                TalkCollectionList, 60);
        }
    }
}
