/*
 * Protobuf request that carries the three shared identity members plus a single coupon serial
 * string under tag 4.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireCouponRewardRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireCouponReward.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		/// <summary>
		/// This is read only on the local side; without a ProtoMember tag it never travels on the
		/// wire.
		/// </summary>
		public string PageName { get { return NEW_PAGE_NAME; } }
		[ProtoMember(4)]
		public string CouponSerial;
	}
}
