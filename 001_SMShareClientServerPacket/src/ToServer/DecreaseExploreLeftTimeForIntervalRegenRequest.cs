/*
 * Protobuf request to reduce an exploration's remaining time using interval regens. It sends the
 * explore id, regen type, use count, time removed per use and current regen count, and adds an
 * int-seconds view of the TimeSpan.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class DecreaseExploreLeftTimeForIntervalRegenRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "DecreaseExploreLeftTimeForIntervalRegen.aspx";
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
		public int ExploreId;
		[ProtoMember(5)]
		public GlobalConsts.IntervalRegenTypes IntervalRegenType;
		[ProtoMember(6)]
		public int UseIntervalRegenCount;
		[ProtoMember(7)]
		public System.TimeSpan DecreaseTimeUnitPerUseCount;
		/// <summary>
		/// This property has no ProtoMember tag, so only the TimeSpan travels. Setting 90 stores
		/// TimeSpan.FromSeconds(90), which is 1 minute 30 seconds; reading it passes TotalSeconds
		/// 90.0 through RoundDown.DoubleToInt32.
		/// </summary>
		public int DecreaseSecondUnitPerUseCount
		{
			get { return RoundDown.DoubleToInt32(DecreaseTimeUnitPerUseCount.TotalSeconds); }
			set { DecreaseTimeUnitPerUseCount = System.TimeSpan.FromSeconds(value); }
		}

		[ProtoMember(8)]
		public int CurrentUseIntervalRegenCount;
	}
}
