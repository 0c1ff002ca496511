/*
 * Protobuf message for claiming an achievement's daily reward. It carries the three shared
 * identity members, then the achievement type, its condition count, a target save point, and the
 * reward item's type, id and count under tags 4 to 9.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class AcquireAchievementDailyRewardRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "AcquireAchievementDailyReward.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		/// <summary>
		/// PageName has no ProtoMember tag, so it is never serialized and always returns the
		/// constant above.
		/// </summary>
		public string PageName { get { return NEW_PAGE_NAME; } }
		[ProtoMember(4)]
		public GlobalConsts.AcheivementTypes AchievementType;
		[ProtoMember(5)]
		public int AchievementConditionCount;
		[ProtoMember(6)]
		public int TargetDailyCountRewardSavePoint;
		[ProtoMember(7)]
		public GlobalConsts.ItemTypes RewardItemType;
		[ProtoMember(8)]
		public int RewardItemId;
		[ProtoMember(9)]
		public int RewardItemCount;
	}
}
