/*
 * Protobuf request whose serialized content is only UserKey, UserUUID and ServerKey at tags 1 to
 * 3; PageName is read-only and untagged.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract()]
    public class LoginRequest : IToServerPacketUser
    {
        public const string NEW_PAGE_NAME = "Login.aspx";
        #region IToServerPacketUser members
		[ProtoMember( 1 )]
		public long UserKey		{ get; set; }
		[ProtoMember( 2 )]
        public string UserUUID	{ get; set; }
		[ProtoMember( 3 )]
		public int    ServerKey	{ get; set; }
        #endregion
        public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
