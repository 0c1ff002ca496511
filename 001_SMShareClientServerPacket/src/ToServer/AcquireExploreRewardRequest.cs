/*
 * Protobuf request for an exploration reward. It sends the explore id and explored count, an
 * avatar slot number and avatar id, and the reward item's type, id and count under tags 4 to 10.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireExploreRewardRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireExploreReward.aspx";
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
		public int ExploredCount;
		[ProtoMember(6)]
		public int AvataSlotNumber;
		[ProtoMember(7)]
		public int AvataId;
		/// <summary>
		/// Enum members travel as their underlying integer values, so renumbering ItemTypes changes
		/// what both sides read.
		/// </summary>
		[ProtoMember(8)]
		public GlobalConsts.ItemTypes RewardItemType;
		[ProtoMember(9)]
		public int RewardItemId;
		[ProtoMember(10)]
		public int RewardItemCount;
	}
}
