/*
 * Reply to buying a seed book entry: it names the seed and the money and star spent. Its two seed
 * codes, 575 and 576, carry the same names and numbers as in PlantSeedUseSeedBookResponse.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class BuySeedBookResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_CURRENCY = 511,
            NEED_SYNC_SEED_UNCONSUMABLE = 575,
            INVALID_SEED_UNCONSUMABLE_ID = 576,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public int SeedId;
        [ProtoMember(3)]
        public int UseMoney;
        [ProtoMember(4)]
        public int UseStar;
    }
}
