/*
 * Declares the protobuf-net response to logging in through an account link. After the result code,
 * tags 2 to 4 hold the account's UserKey, UUID and ServiceSerial, matching the fields and tags of
 * CreateAccountResponse.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoBuf.ProtoContract]
    public class LoginAccountWithLinkBenderResponse : IToClientPacketBase
    {
        /// <summary>
        /// Holds the same code set as CheckAccountLinkWithBenderResponse.Results. ResultNumber is a
        /// plain int, so its value is not limited to these members.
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


        [ProtoBuf.ProtoMember(2)]
        public long UserKey;

        [ProtoBuf.ProtoMember(3)]
        public string UUID;

        [ProtoBuf.ProtoMember(4)]
        public ulong ServiceSerial;
    }
}
