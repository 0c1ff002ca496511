/*
 * Account-creation request: nick, comment, avatar ids, link type, id, token, Apple info, agreed
 * term version and language code, sent with page name CreateAccount.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class CreateAccountRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public string			Nick;
		[ProtoMember( 2 )] public string			Comment;
		[ProtoMember( 3 )] public int				AvataId;
		[ProtoMember( 4 )] public int				AvataIllustId;
		[ProtoMember( 5 )] public GlobalConsts.AcccountLinkBenderType	BenderType;
		[ProtoMember( 6 )] public string			BenderId;
		[ProtoMember( 7 )] public string			BenderToken;
		AccountLinkBenderAppleInfo benderAppleInfo;
		[ProtoMember( 9 )] public int				AgreeTermVersion;
		[ProtoMember( 10 )] public int				LanguageCode;

		/// <summary>
		/// Tag 8 belongs here even though tags 9 and 10 are declared above it. Protobuf matches
		/// fields by tag, not by declaration order, so the numbers must stay fixed. The getter
		/// never returns null.
		/// </summary>
		[ProtoMember( 8 )] public AccountLinkBenderAppleInfo BenderAppleInfo	{	get { return benderAppleInfo ?? (benderAppleInfo = new AccountLinkBenderAppleInfo());}  set { benderAppleInfo = value; }		}

		public const string NEW_PAGE_NAME = "CreateAccount.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
