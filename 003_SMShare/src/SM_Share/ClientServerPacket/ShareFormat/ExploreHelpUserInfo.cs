/*
 * A data contract, tagged with ProtoBuf attributes, that holds one user's key, nickname, level,
 * Avata ids and a friend flag; it has no logic of its own.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
	[ProtoContract(CoderSetting = CoderSettings.JsonCoder.UseAliasAsName)]
	public partial class ExploreHelpUserInfo
	{
		/// <summary>
		/// The number on each ProtoMember is that field's wire tag, so renumbering a property
		/// breaks decoding of data written with the old tags.
		/// </summary>
		[ProtoMember(1)]
		public Int64 UserKey { get; set; }
		[ProtoMember(2)]
		public String Nick { get; set; }
		[ProtoMember(3)]
		public Int32 Level { get; set; }
		[ProtoMember(4)]
		public Int32 AvataId { get; set; }
		[ProtoMember(5)]
		public Int32 AvataIllustId { get; set; }
		[ProtoMember(6)]
		public Int32 AvataLeaderId { get; set; }
		[ProtoMember(7)]
		public Int32 AvataLeaderDress { get; set; }
		[ProtoMember(8)]
		public Boolean IsMyFriend { get; set; }
	}
}
