/*
 * Protobuf request to acquire a list of countable items for stars, carrying the star cost, current
 * money and stars, and the item list.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireInventoryItemChainForCurrencyRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireInventoryItemChainForCurrency.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		[ProtoMember(4)]
		public int UseStar;
		private List<CountableItemData> acquireItemList;
		[ProtoMember(6)]
		public int CurrentMoney;
		[ProtoMember(7)]
		public int CurrentStar;
		[ProtoMember(5)]
		public List<CountableItemData> AcquireItemList { get { return this.acquireItemList ?? (this.acquireItemList = new List<CountableItemData>()); } set { this.acquireItemList = value; } }
	}
}
