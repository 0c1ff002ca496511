/*
 * Declares the protobuf-net request to receive a help-explore reward from one friend. The friend
 * is named by TargetFriendUserKey at tag 4, after the identity fields in tags 1 to 3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class RecvHelpExploreRewardRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "RecvHelpExploreReward.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public long TargetFriendUserKey;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Not serialized. It returns only the constant page name.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
