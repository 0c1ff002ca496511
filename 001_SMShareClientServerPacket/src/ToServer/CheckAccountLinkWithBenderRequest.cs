/*
 * Request carrying an account-link type, id, token and Apple info under protobuf tags 1 to 4, sent
 * with page name CheckAccountLinkWithBender.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class CheckAccountLinkWithBenderRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public GlobalConsts.AcccountLinkBenderType	BenderType;
		[ProtoMember( 2 )] public string			BenderId;
		[ProtoMember( 3 )] public string			BenderToken;
		AccountLinkBenderAppleInfo benderAppleInfo;

		/// <summary>
		/// The lazy getter never returns null; setting null only makes the next read build a fresh
		/// empty info.
		/// </summary>
		[ProtoMember( 4 )] public AccountLinkBenderAppleInfo BenderAppleInfo	{	get { return benderAppleInfo ?? (benderAppleInfo = new AccountLinkBenderAppleInfo());}  set { benderAppleInfo = value; }		}

		public const string NEW_PAGE_NAME = "CheckAccountLinkWithBender.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
