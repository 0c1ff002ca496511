/*
 * Protobuf request that names only a link bender type at tag 4, after the three shared identity
 * members.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class UnregistAccountWithLinkBenderRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "UnregistAccountWithLinkBender.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		/// <summary>
		/// This field is sent as the enum's integer value and uses the same AcccountLinkBenderType
		/// as the register request, so both must stay aligned.
		/// </summary>
		[ProtoMember(4)]
		public GlobalConsts.AcccountLinkBenderType BenderType;
	}
}
