/*
 * Declares MailInfo, the ProtoBuf shape of a single mail entry nested in the page response, with
 * its title, text, attached item and timing fields.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
	partial class GetMailListWithPageResponse
	{
		/// <summary>
		/// Because it is nested, this type's full name includes GetMailListWithPageResponse.
		/// </summary>
		[ProtoContract(CoderSetting = CoderSettings.JsonCoder.UseAliasAsName)]
		public class MailInfo
		{
			[ProtoMember(1)]
			public Int64 MailKey { get; set; }
			[ProtoMember(2)]
			public String MailTitle { get; set; }
			[ProtoMember(3)]
			public String Message { get; set; }
			[ProtoMember(4)]
			public GlobalConsts.ItemTypes ItemType { get; set; }
			[ProtoMember(5)]
			public Int32 ItemId { get; set; }
			[ProtoMember(6)]
			public Int32 ItemCount { get; set; }
			/// <summary>
			/// Both timing fields are TimeSpan durations, not timestamps, so each is only
			/// meaningful against the moment it was computed.
			/// </summary>
			[ProtoMember(7)]
			public TimeSpan IntervalFromRecvMailTime { get; set; }
			[ProtoMember(8)]
			public Boolean IsItemRecv { get; set; }
			[ProtoMember(9)]
			public TimeSpan ExpireLeftTime { get; set; }
		}
	}
}
