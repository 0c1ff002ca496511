/*
 * Reply to a nomination confirmation that carries only ResultNumber. Codes 612 to 614 separate a
 * missing target, a repeated nomination and a target that is already full.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class ConfirmNominateResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NOMINATE_TARGET_ALREADY_FULL_NOMINATED = 614,
            NOMINATE_TARGET_NOT_EXISTS = 612,
            NOMINATE_ALREADY_NOMINATED = 613,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
    }
}
