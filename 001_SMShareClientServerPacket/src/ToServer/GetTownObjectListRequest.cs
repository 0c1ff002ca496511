/*
 * Protobuf request that adds a TargetUserKey at tag 4 to the shared identity members.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class GetTownObjectListRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "GetTownObjectList.aspx";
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
		/// This is a separate long value from UserKey at tag 1, so the two keys can differ within
		/// one request.
		/// </summary>
		[ProtoMember(4)]
		public long TargetUserKey;
	}
}
