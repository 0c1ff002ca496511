/*
 * Protobuf request to buy a seed book by seed id. It sends the money and star amounts to spend,
 * plus the current money and stars.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class BuySeedBookRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "BuySeedBook.aspx";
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
		public int SeedId;
		/// <summary>
		/// Tags in this class run 4, 6, 7, 8 and 9, so any new member needs a tag that is not
		/// already listed here.
		/// </summary>
		[ProtoMember(6)]
		public int UseMoney;
		[ProtoMember(7)]
		public int UseStar;
		[ProtoMember(8)]
		public int CurrentMoney;
		[ProtoMember(9)]
		public int CurrentStar;
	}
}
