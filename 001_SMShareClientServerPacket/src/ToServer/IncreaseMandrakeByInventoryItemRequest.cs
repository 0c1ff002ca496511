/*
 * Asks to increase a mandrake's count by consuming an inventory item. Tags 4 to 7 give the
 * mandrake, the item, how many to use and how much to add. Tags 8 and 9 send the client's current
 * item and mandrake counts.
 */
using System;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class IncreaseMandrakeByInventoryItemRequest : IToServerPacketUser	// マンドラゴラの増加。アイテムを消費する
	{
		public const string NEW_PAGE_NAME = "IncreaseMandrakeByInventoryItem.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int MandrakeId;
		[ProtoBuf.ProtoMember(5)] public int UseInventoryItemId;
		[ProtoBuf.ProtoMember(6)] public int UseInventoryItemCount;
		[ProtoBuf.ProtoMember(7)] public int MandrakeIncreaseCount;
		[ProtoBuf.ProtoMember(8)] public int CurrentInventoryItemCount;
		[ProtoBuf.ProtoMember(9)] public int CurrentMandrakeCount;
        public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
