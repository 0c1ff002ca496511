/*
 * Protobuf response to updating limit-system data, returning a result code and the resulting
 * LimitSystemData.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class UpdateLimitSystemDataResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            /// <summary>
            /// NEED_SYNC_LIMIT_DATA (571) is the only code added beyond the shared set.
            /// </summary>
            NEED_SYNC_LIMIT_DATA            = 571,
        }

        /// <summary>
        /// This is the backing field for LimitSystemData. The getter substitutes and keeps a new
        /// LimitSystemData when the field is null, so a message without field 2 still reads as an
        /// object.
        /// </summary>
        LimitSystemData limitSystemData;
        [ProtoMember(2)]
        public LimitSystemData LimitSystemData
        {
            get
            {
                return limitSystemData ?? (limitSystemData = new LimitSystemData());
            }
            set
            {
                limitSystemData = value;
            }
        }
    }
}
