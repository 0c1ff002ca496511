/*
 * Declares the protobuf-net request to send a present to one friend. It carries the friend's user
 * key at tag 4 and the sender's nickname at tag 5.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class SendPresentToFriendRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "SendPresentToFriend.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public long TargetFriendUserKey;

        /// <summary>
        /// A plain string field with no null handling, unlike the lazily defaulted properties
        /// elsewhere.
        /// </summary>
        [ProtoMember(5)]
        public string SenderNick;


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
