/*
 * Protobuf request that exchanges an inventory item for money and stars. It sends the item id, how
 * many of the item to use, the money and star amounts, and a current item count.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireCurrencyForItemRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireCurrencyForItem.aspx";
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
		public int UseItemId;
		[ProtoMember(5)]
		public int UseItemCount;
		[ProtoMember(6)]
		public int AcquireMoney;
		[ProtoMember(7)]
		public int AcquireStar;
		/// <summary>
		/// Tag 8 is declared last, but the tag number, not the declaration order, decides how this
		/// member is identified on the wire.
		/// </summary>
		[ProtoMember(8)]
		public int UseItemCurrentCount;
	}
}
