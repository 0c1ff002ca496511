/*
 * Describes a protobuf-net message that answers a friend request from another user, given by
 * TargetUserKey. The ConfirmAgree flag carries the answer.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ConfirmFriendRequest : IToServerPacketUser
    {
        [ProtoMember(1)]
        public long UserKey
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public string UserUUID
        {
            get;
            set;
        }

        [ProtoMember(3)]
        public int ServerKey
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public long TargetUserKey;

        [ProtoMember(5)]
        public bool ConfirmAgree;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "ConfirmFriend.aspx";
    }
}
