/*
 * Requests which rewards from the reward distribution system the user has already acquired. The
 * body is only identity fields 1 to 3.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetRewardSystemAcquiredListRequest : IToServerPacketUser	// 報酬配布システムの報酬の取得状態を取得する
	{
		public const string NEW_PAGE_NAME = "GetRewardSystemAcquiredList.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
