/*
 * Server reply summarizing the mailbox: the total mail count, the count with items not yet
 * received, and the page size, from which the page count is derived.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetMailStatusResponse : IToClientPacketBase
    {
        /// <summary>
        /// Ceiling division: TotalCount 25 with MailPagePerCount 10 gives 2 + 1 = 3, while 20 gives
        /// exactly 2. A MailPagePerCount of 0 throws DivideByZeroException.
        /// </summary>
        public int TotalPageCount { get { return TotalCount / MailPagePerCount + (TotalCount % MailPagePerCount > 0 ? 1 : 0); } }
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2,
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public int TotalCount;
        [ProtoMember(3)]
        public int ItemNotRecvCount;
        [ProtoMember(4)]
        public int MailPagePerCount;
    }
}
