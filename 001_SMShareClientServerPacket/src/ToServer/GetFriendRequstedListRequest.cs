/*
 * Requests a page of the friend request list. PageIndex in tag 4 selects which page, after the
 * user key, UUID and server key.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetFriendRequstedListRequest : IToServerPacketUser   // フレンド申請一覧を取得する
	{
		public const string NEW_PAGE_NAME = "GetFriendRequstedList.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int PageIndex;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
