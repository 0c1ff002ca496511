/*
 * Declares the protobuf-net request to receive a present from a friend. The friend's user key is
 * at tag 4 and the rewarded inventory item id at tag 5.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class RecvPresentFromFriendRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "RecvPresentFromFriend.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public long TargetFriendUserKey;

        [ProtoMember(5)]
        public int RewardInventoryItemId;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Not serialized. It always returns NEW_PAGE_NAME.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
