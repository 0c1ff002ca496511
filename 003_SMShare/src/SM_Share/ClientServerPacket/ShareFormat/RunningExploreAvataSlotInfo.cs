/*
 * A ProtoBuf contract for one slot in a running explore: its slot number, the Avata placed there
 * and a reward flag.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
	[ProtoContract(CoderSetting = CoderSettings.JsonCoder.UseAliasAsName)]
	public partial class RunningExploreAvataSlotInfo
	{
		[ProtoMember(1)]
		public Int32 SlotNumber { get; set; }
		[ProtoMember(2)]
		public Int32 AvataId { get; set; }
		[ProtoMember(3)]
		public Boolean IsExistReward { get; set; }
	}
}
