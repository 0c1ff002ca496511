/*
 * Declares the protobuf-net request that reports a user's public totals. TotalMandrakeCount and
 * TotalIllustCount go at tags 4 and 5, after the identity fields in tags 1 to 3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UpdateUserPublicDataRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UpdateUserPublicData.aspx";


        // < Member Fields >
        [ProtoMember(4)]
        public int TotalMandrakeCount;


        [ProtoMember(5)]
        public int TotalIllustCount;

        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }



        /// <summary>
        /// Not a ProtoMember, so it is never serialized. It always returns the constant page name.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
