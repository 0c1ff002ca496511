/*
 * Protobuf request to register an account link. It sends the bender type, bender id and token, and
 * an AccountLinkBenderAppleInfo whose backing field is created on first read.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class RegistAccountWithLinkBenderRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "RegistAccountWithLinkBender.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		[ProtoMember(4)]
		public GlobalConsts.AcccountLinkBenderType BenderType;
		[ProtoMember(5)]
		public string BenderId;
		[ProtoMember(6)]
		public string BenderToken;
		/// <summary>
		/// When this field is null, the BenderAppleInfo getter stores and returns a new
		/// AccountLinkBenderAppleInfo, so a read never yields null even if the info was never set.
		/// </summary>
		private AccountLinkBenderAppleInfo benderAppleInfo;
		[ProtoMember(7)]
		public AccountLinkBenderAppleInfo BenderAppleInfo { get { return this.benderAppleInfo ?? (this.benderAppleInfo = new AccountLinkBenderAppleInfo()); } set { this.benderAppleInfo = value; } }
	}
}
