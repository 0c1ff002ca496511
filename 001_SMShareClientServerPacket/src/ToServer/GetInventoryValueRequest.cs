/*
 * Requests how much of one item the user holds. ItemId in tag 4 picks the item, following the user
 * key, UUID and server key.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetInventoryValueRequest : IToServerPacketUser	// アイテムの所持状態を取得する
	{
		public const string NEW_PAGE_NAME = "GetInventoryValue.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int ItemId;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
