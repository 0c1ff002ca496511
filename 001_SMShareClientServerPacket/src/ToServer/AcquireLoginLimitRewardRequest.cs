/*
 * Protobuf request for a login-limit reward. It names the login day as a short, then the reward
 * item's type, id and count.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireLoginLimitRewardRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireLoginLimitReward.aspx";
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
		/// A short is a 16-bit value, so RewardLoginDay can hold only -32768 to 32767, unlike the
		/// int fields that follow.
		/// </summary>
		[ProtoMember(4)]
		public short RewardLoginDay;
		[ProtoMember(5)]
		public GlobalConsts.ItemTypes RewardItemType;
		[ProtoMember(6)]
		public int RewardItemID;
		[ProtoMember(7)]
		public int RewardItemCount;
	}
}
