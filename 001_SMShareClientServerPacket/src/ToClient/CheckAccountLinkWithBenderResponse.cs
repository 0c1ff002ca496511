/*
 * Declares the protobuf-net response to an account link check. It carries one integer result code,
 * and the nested Results enum lists the codes it knows.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoBuf.ProtoContract]
    public class CheckAccountLinkWithBenderResponse : IToClientPacketBase
    {
        /// <summary>
        /// ResultNumber is a plain int, not this enum, so any integer can arrive on the wire. Cast
        /// it to Results to compare it with these members.
        /// </summary>
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,

            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NOT_EXIST_ACCOUNT_LINK = 301,

            FAILED_CERTIFY_FACEBOOK = 1039,
            FAILED_CERTIFY_GOOGLE_PLAY_ACCOUNT = 1041,
	        FAILED_CERTIFY_APPLE_GAME_CENTER_ACCOUNT = 1043,
            
            UnkownException = 1300,
        }


        // < Properties >
        [ProtoBuf.ProtoMember(1)]
        public int ResultNumber { get; set; }
    }
}
