/*
 * Server reply listing recommended users' public data under a result code; unlike the search and
 * friend-request replies, it carries no paging fields.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetRecommandUserListResponse : IToClientPacketBase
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

        List<OpenUserPublicData> userList;
        [ProtoMember(2)]
        public List<OpenUserPublicData> UserList
        {
            // Lazy creation keeps UserList non-null for callers.
            get { return userList ?? (userList = new List<OpenUserPublicData>()); }
            set { userList = value; }
        }
    }
}
