/*
 * Protobuf request carrying nothing but UserKey, UserUUID and ServerKey. PageName returns its
 * constant and has no tag, so it never reaches the serialized form.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class GetLoginLimitRewardInfoListRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "GetLoginLimitRewardInfoList.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
