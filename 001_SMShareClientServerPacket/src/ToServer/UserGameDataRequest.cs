/*
 * Protobuf request with no members beyond UserKey, UserUUID and ServerKey at tags 1 to 3; the
 * PageName constant is read-only and never serialized.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract()]
    public class UserGameDataRequest : IToServerPacketUser
    {
        public const string NEW_PAGE_NAME = "UserGameData.aspx";
        #region IToServerPacketUser members
		[ProtoMember( 1 )]
		public long UserKey		{ get; set; }
		[ProtoMember( 2 )]
        public string UserUUID	{ get; set; }
		[ProtoMember( 3 )]
		public int ServerKey	{ get; set; }
        #endregion
        public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
