/*
 * A ProtoBuf data contract for one user's public profile: key, level, nickname, comment, Avata and
 * leader settings, counts, three badge slots and time since last login. It is only a data carrier
 * with no behaviour.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
	[ProtoContract(CoderSetting = CoderSettings.JsonCoder.UseAliasAsName)]
	public partial class OpenUserPublicData
	{
		[ProtoMember(1)]
		public Int64 UserKey { get; set; }
		[ProtoMember(2)]
		public Int32 Level { get; set; }
		/// <summary>
		/// This is a duration, not a point in time, so its meaning depends on when the sender
		/// worked it out.
		/// </summary>
		[ProtoMember(3)]
		public TimeSpan LastLoginIntervalTime { get; set; }
		[ProtoMember(4)]
		public Int32 AvataId { get; set; }
		[ProtoMember(5)]
		public Int32 AvataIllustId { get; set; }
		[ProtoMember(6)]
		public Int32 MandrakeCount { get; set; }
		[ProtoMember(7)]
		public Int32 IllustCount { get; set; }
		/// <summary>
		/// The three badge slots are separate fields with their own tags (8, 9, 10) rather than one
		/// list, so adding a slot means adding a new tag.
		/// </summary>
		[ProtoMember(8)]
		public Int32 BadgeSlot_1 { get; set; }
		[ProtoMember(9)]
		public Int32 BadgeSlot_2 { get; set; }
		[ProtoMember(10)]
		public Int32 BadgeSlot_3 { get; set; }
		[ProtoMember(11)]
		public String NickName { get; set; }
		[ProtoMember(12)]
		public String Comment { get; set; }
		[ProtoMember(13)]
		public Int32 AvataLeaderId { get; set; }
		[ProtoMember(14)]
		public Int32 AvataLeaderDress { get; set; }
		[ProtoMember(15)]
		public Boolean AvataLeaderIsMaster { get; set; }
	}
}
