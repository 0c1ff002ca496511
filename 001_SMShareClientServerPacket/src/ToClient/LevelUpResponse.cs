/*
 * Protobuf response to a level-up request: the result code, the resulting level and experience,
 * the experience deducted, and a maximum friend count.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class LevelUpResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// NEED_SYNC_LEVEL_OR_EXP (535) is the only code added to the shared codes 0, 2, 202, 205
        /// and 502.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_LEVEL_OR_EXP          = 535, 
        }
        [ProtoMember(2)]
        public int LevelResult;
        [ProtoMember(3)]
        public int ExpResult;
        [ProtoMember(4)]
        public int DecreaseExp;
        [ProtoMember(5)]
        public int MaxFriendCount;
    }
}
