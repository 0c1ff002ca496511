/*
 * Reply that carries the illustration reward record as BitGroupListRow entries. It also has a
 * helper that turns those rows into a LinearDataStorageWithEnable for the shared user data format.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetIllustRewardRecordListResponse : IToClientPacketBase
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
        List<BitGroupListRow> illustRewardRecordList;
        [ProtoMember(2)]
        public List<BitGroupListRow> IllustRewardRecordList
        {
            get => (illustRewardRecordList == null) ? illustRewardRecordList = new List<BitGroupListRow>() : illustRewardRecordList;
            set => illustRewardRecordList = value;
        }
        /// <summary>
        /// Each call builds a new storage by passing the key "ILLUST_REWARD_RECORD", the rows and
        /// 60 to BitGroupListRow.ToLinearDataStorageWithEnable. The list getter makes sure a
        /// non-null list is passed even when no rows arrived.
        /// </summary>
        public ShareUserGameDataFormat.LinearDataStorageWithEnable GetIllustRewardRecordList() => BitGroupListRow.ToLinearDataStorageWithEnable("ILLUST_REWARD_RECORD", IllustRewardRecordList, 60);
    }
}
