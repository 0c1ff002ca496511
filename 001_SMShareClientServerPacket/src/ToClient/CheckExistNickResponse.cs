/*
 * Reply to a nickname check: ResultNumber carries the outcome for the name echoed in Nick, with
 * 307 for an invalid name and 545 for a duplicate. Unlike most responses here, it has no
 * account-not-found code.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class CheckExistNickResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            INVALID_NICK_NAME = 307,
            DUPLICATED_NICK_NAME = 545,
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoMember(2)]
        public string Nick;
    }
}
