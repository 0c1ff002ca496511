/*
 * Login-by-link request with the same fields and tags 1 to 4 as the link check, sent with page
 * name LoginAccountWithLinkBender.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class LoginAccountWithLinkBenderRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public GlobalConsts.AcccountLinkBenderType	BenderType;
		[ProtoMember( 2 )] public string			BenderId;
		[ProtoMember( 3 )] public string			BenderToken;
		AccountLinkBenderAppleInfo benderAppleInfo;
		
		/// <summary>
		/// Created on first read when unset, so it never returns null; setting null only makes the
		/// next read build a fresh empty info.
		/// </summary>
		[ProtoMember( 4 )] public AccountLinkBenderAppleInfo BenderAppleInfo	{	get { return benderAppleInfo ?? (benderAppleInfo = new AccountLinkBenderAppleInfo());}  set { benderAppleInfo = value; }		}

		public const string NEW_PAGE_NAME = "LoginAccountWithLinkBender.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
