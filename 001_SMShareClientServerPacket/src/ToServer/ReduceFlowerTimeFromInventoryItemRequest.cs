/*
 * Uses an inventory item to shorten a planter's growing time. It names the slot, the item and how
 * many to use, and the time cut per item. It also sends the client's current item count and the
 * current mandrake id.
 */
using System;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class ReduceFlowerTimeFromInventoryItemRequest : IToServerPacketUser	// アイテムを使用し、植物の栽培時間を短くする
	{
		public const string NEW_PAGE_NAME = "ReduceFlowerTimeFromInventoryItem.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
        [ProtoBuf.ProtoMember(4)] public Int16 FlowerpotSlotId;
        [ProtoBuf.ProtoMember(5)] public int UseItemId;
        [ProtoBuf.ProtoMember(6)] public int UseItemCount;
        [ProtoBuf.ProtoMember(7)] public TimeSpan ReduceTimePerItem;
		/// <summary>
		/// Unserialized seconds view of ReduceTimePerItem. Setting 60 stores a one-minute TimeSpan,
		/// which is what goes out as tag 7.
		/// </summary>
		public int ReduceSecondPerItem { get { return RoundDown.DoubleToInt32(ReduceTimePerItem.TotalSeconds); } set { ReduceTimePerItem = TimeSpan.FromSeconds(value); } }
		[ProtoBuf.ProtoMember(8)] public int CurrentUseItemCount;
		[ProtoBuf.ProtoMember(9)] public int CurrentMandrakeId;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
