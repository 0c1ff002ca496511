/*
 * Protobuf request to unlock a town avatar slot. It sends the slot number as a short, the money
 * and star amounts to use, and the current money and stars.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class UnlockTownAvataSlotRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "UnlockTownAvataSlot.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		/// <summary>
		/// A short is 16 bits wide, so slot numbers above 32767 cannot be represented here.
		/// </summary>
		[ProtoMember(4)]
		public short TownAvataSlot;
		[ProtoMember(5)]
		public int UseMoney;
		[ProtoMember(6)]
		public int UseStar;
		[ProtoMember(7)]
		public int CurrentMoney;
		[ProtoMember(8)]
		public int CurrentStar;
	}
}
