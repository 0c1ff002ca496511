/*
 * Requests completion info for a single exploration, picked by ExploreId in tag 4 alongside the
 * user key, UUID and server key.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetExploreCompleteValueRequest : IToServerPacketUser	// 探索完了情報を取得
	{
		public const string NEW_PAGE_NAME = "GetExploreCompleteValue.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int ExploreId;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
