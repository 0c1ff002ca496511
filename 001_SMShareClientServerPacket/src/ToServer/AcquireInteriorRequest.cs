/*
 * Protobuf request to acquire an interior by id. It sends the money, stars and item it spends,
 * alongside the current money, stars and item count, as int fields tagged 4 to 11.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireInteriorRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireInterior.aspx";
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
		public int InteriorId;
		[ProtoMember(5)]
		public int UseMoney;
		[ProtoMember(6)]
		public int UseStar;
		[ProtoMember(7)]
		public int UseItemId;
		[ProtoMember(8)]
		public int UseItemCount;
		[ProtoMember(9)]
		public int CurrentMoney;
		[ProtoMember(10)]
		public int CurrentStar;
		/// <summary>
		/// Each cost field at tags 5, 6 and 8 has a Current counterpart at tags 9, 10 and 11.
		/// </summary>
		[ProtoMember(11)]
		public int CurrentUseItemCount;
	}
}
