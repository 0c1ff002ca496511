/*
 * Declares the protobuf-net request to send a friend request. The target is named by TargetUserKey
 * at tag 4, after the identity fields in tags 1 to 3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class RequestFriendRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "RequestFriend.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public long TargetUserKey;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
