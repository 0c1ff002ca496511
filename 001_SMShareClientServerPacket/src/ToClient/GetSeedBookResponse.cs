/*
 * Reply that carries the seed book as BitGroupListRow rows, with GetSeedBook converting them into
 * a LinearDataStorageWithEnable.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using System.Collections.Generic;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetSeedBookResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        List<BitGroupListRow> seedBook;
        [ProtoMember(2)]
        public List<BitGroupListRow> SeedBook 
        {
            get => (seedBook == null) ? seedBook = new List<BitGroupListRow>() : seedBook;
            set => seedBook = value;
        } // 씨앗 도감
        /// <summary>
        /// This passes the key "SEED_BOOK", the rows and 60 to
        /// BitGroupListRow.ToLinearDataStorageWithEnable, building the result anew on each call.
        /// The SeedBook getter makes sure an empty list, not null, is passed when no rows were
        /// sent.
        /// </summary>
        public ShareUserGameDataFormat.LinearDataStorageWithEnable GetSeedBook() => BitGroupListRow.ToLinearDataStorageWithEnable("SEED_BOOK", SeedBook, 60); // 씨앗 도감
    }
}
