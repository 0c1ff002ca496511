/*
 * Searches users by nickname and asks for one page of results. PageIndex is tag 4 and
 * FindUserNickName is tag 5; both follow the usual user key, UUID and server key.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetSearchUserListRequest : IToServerPacketUser	// ユーザーを検索し、その結果をリストで返す
	{
		public const string NEW_PAGE_NAME = "GetSearchUserList.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int PageIndex;
		[ProtoBuf.ProtoMember(5)] public string FindUserNickName;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
