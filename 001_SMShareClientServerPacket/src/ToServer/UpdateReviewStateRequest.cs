/*
 * Declares the protobuf-net request that records two review flags, IsReviewAgree and
 * IsReviewDoNotAsk. They are separate booleans at tags 4 and 5, after the identity fields in tags
 * 1 to 3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UpdateReviewStateRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UpdateReviewState.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public bool IsReviewAgree;

        [ProtoMember(5)]
        public bool IsReviewDoNotAsk;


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
