/*
 * Declares RecordInfo, a ProtoBuf entry nested in the response that pairs a record type with a
 * list of Int64 values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
	partial class GetRewardSystemAcquiredListResponse
	{
		[ProtoContract(CoderSetting = CoderSettings.JsonCoder.UseAliasAsName)]
		public class RecordInfo
		{
			[ProtoMember(1)]
			public GlobalConsts.RewardRecordType RecordType { get; set; }
			/// <summary>
			/// ProtoBuf writes each list element as a repeated entry under tag 2.
			/// </summary>
			[ProtoMember(2)]
			public List<Int64> ChunkList { get; set; }
		}
	}
}
