/*
 * Protobuf request for acquiring an illustration with currency. It sends the illust id and acquire
 * count, the star and money amounts to use, and the current money, star and illust counts.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireIllustByCurrencyRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireIllustByCurrency.aspx";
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
		public int IllustId;
		[ProtoMember(5)]
		public int IllustAcquireCount;
		[ProtoMember(6)]
		public int UseStar;
		/// <summary>
		/// Here UseStar is tag 6 and UseMoney is tag 7, the reverse of AcquireInteriorRequest, so
		/// match members by tag, not by position, when copying fields.
		/// </summary>
		[ProtoMember(7)]
		public int UseMoney;
		[ProtoMember(8)]
		public int CurrentMoney;
		[ProtoMember(9)]
		public int CurrentStar;
		[ProtoMember(10)]
		public int CurrentIllustCount;
	}
}
