/*
 * Carries one page of incoming friend requests from server to client as a protobuf contract: a
 * result code, paging counters and the requesting users' public data.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetFriendRequstedListResponse : IToClientPacketBase
    {
        /// <summary>
        /// ResultNumber is a plain int, so compare it with these members by casting; the explicit
        /// numbers count, not declaration order.
        /// </summary>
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

        [ProtoMember(2)]
        public int TotalCount;
        [ProtoMember(3)]
        public int CurrentPage;
        [ProtoMember(4)]
        public int CountPerPage;

        List<OpenUserPublicData> userList;
        [ProtoMember(5)]
        public List<OpenUserPublicData> UserList
        {
            // Creates an empty list on first read, so callers never get null, even when no users
            // were sent.
            get { return userList ?? (userList = new List<OpenUserPublicData>()); }
            set { userList = value; }
        }
    }
}
