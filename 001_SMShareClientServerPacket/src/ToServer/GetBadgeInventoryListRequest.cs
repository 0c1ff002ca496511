/*
 * Requests the user's badge inventory list, sending just the user key, UUID and server key as
 * protobuf members 1 to 3, with a fixed PageName.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetBadgeInventoryListRequest : IToServerPacketUser 	// バッジ之書を取得する
	{
		public const string NEW_PAGE_NAME = "GetBadgeInventoryList.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
