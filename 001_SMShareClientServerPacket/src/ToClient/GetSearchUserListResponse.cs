/*
 * Server reply with one page of user search results: a result code, TotalCount, CurrentPage and
 * CountPerPage, and the matching users' public data.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetSearchUserListResponse : IToClientPacketBase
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
            // Returns a new empty list on first read when none was set or received, so iteration
            // never meets null.
            get { return userList ?? (userList = new List<OpenUserPublicData>()); }
            set { userList = value; }
        }
    }
}
