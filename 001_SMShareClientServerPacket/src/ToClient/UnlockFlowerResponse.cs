/*
 * Protobuf response to unlocking a flower: a result code, the money and stars spent, and the
 * flowerpot. ToShareUserDataFormat converts that flowerpot into the shared user-data form, stamped
 * with the current local time.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class UnlockFlowerResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        public enum Results
        {
            Success                         =   0,
            UnkownFailed                    =   2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SYNC_CURRENCY              = 511,
            NEED_SNYC_FLOWERS               = 512,
        }
        [ProtoMember(2)]
        public int UseMoney;
        [ProtoMember(3)]
        public int UseStar;
        /// <summary>
        /// The getter creates an empty FlowerpotData on first read, so ToShareUserDataFormat always
        /// has an object to convert, even when field 4 was absent.
        /// </summary>
        FlowerpotData flowerpot;
        [ProtoMember(4)]
        public FlowerpotData Flowerpot
        {
            get
            {
                return flowerpot ?? (flowerpot = new FlowerpotData());
            }
            set
            {
                flowerpot = value;
            }
        }
        /// <summary>
        /// Passes DateTime.Now, which is local time and not UTC, to
        /// FlowerpotData.ToShareUserDataFormat.
        /// </summary>
        public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat()
        {
            System.DateTime dt = System.DateTime.Now;
            return Flowerpot.ToShareUserDataFormat(dt);
        }
    }
}
