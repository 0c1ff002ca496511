/*
 * Protobuf request that names an illustration id and the reward item's type, id and count, after
 * the three identity members that every request here shares.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireIllustRewardRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireIllustReward.aspx";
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
		/// <summary>
		/// ItemTypes is sent as its integer value, so both sides must use the same enum definition.
		/// </summary>
		[ProtoMember(5)]
		public GlobalConsts.ItemTypes RewardItemType;
		[ProtoMember(6)]
		public int RewardItemId;
		[ProtoMember(7)]
		public int RewardItemCount;
	}
}
