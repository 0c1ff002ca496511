/*
 * Server reply holding a list of long chunks for each reward record type.
 * GetAcquiredRecordChunkList finds the entry for one type and wraps its chunks in a
 * LinearDataStorageWithEnable keyed by the type name, giving client code the shared user-data
 * format.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;
using ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetRewardSystemAcquiredListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoContract]
        public class RecordInfo
        {
            [ProtoMember(1)]
            public GlobalConsts.RewardRecordType RecordType;

            List<long> chunkList;
            [ProtoMember(2)]
            public List<long> ChunkList
            {
                // Each RecordInfo lazily creates its own chunk list, so a type sent with no chunks
                // reads as empty.
                get { return chunkList ?? (chunkList = new List<long>()); }
                set { chunkList = value; }
            }
        }

        List<RecordInfo> recordChunkTable;
        [ProtoMember(2)]
        public List<RecordInfo> RecordChunkTable
        {
            get { return recordChunkTable ?? (recordChunkTable = new List<RecordInfo>()); }
            set { recordChunkTable = value; }
        }
        public LinearDataStorageWithEnable GetAcquiredRecordChunkList(GlobalConsts.RewardRecordType recordType)
        {
            // Reading the property first guarantees that recordChunkTable is non-null, which the
            // loop then relies on when it indexes the field directly.
            int recordCount = RecordChunkTable.Count;
            for (int i = 0; i < recordCount; ++i)
            {
                RecordInfo info = recordChunkTable[i];
                // Only the first entry matching recordType is used; later duplicates are ignored.
                if (info.RecordType == recordType)
                {
                    // The key is REWARD_RECORD_ followed by the enum member's name.
                    return new LinearDataStorageWithEnable(
                        string.Format("{0}_{1}", "REWARD_RECORD", info.RecordType.ToString()),
                        info.ChunkList,
                        60);
                }
            }
            // Null when the reply has no entry for that type, so callers must check.
            return null;
        }
    }
}
