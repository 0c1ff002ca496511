/*
 * Requests the users to show on the recommendation page, returned as a list. SearchCount travels
 * in tag 4 alongside the identity fields 1 to 3.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetRecommandUserListRequest : IToServerPacketUser	// おすすめページで表示するユーザーを取得し、リストで返す
	{
		public const string NEW_PAGE_NAME = "GetRecommandUserList.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int SearchCount;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
