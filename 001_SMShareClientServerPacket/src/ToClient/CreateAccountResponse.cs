/*
 * Declares the protobuf-net response to creating an account. It holds a result code, plus the new
 * account's UserKey, UUID and ServiceSerial at fixed field tags.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoBuf.ProtoContract]
    public class CreateAccountResponse : IToClientPacketBase
    {
        /// <summary>
        /// Members have explicit numbers, so reordering them is harmless. Renumbering a member
        /// changes what the int in ResultNumber means.
        /// </summary>
        public enum Results
        {
            Success = 0,

            UnkownFailed = 2,

            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            INVALID_NICK_NAME = 307,

            DUPLICATED_NICK_NAME = 545,
            DUPLICATED_SERVICE_SERIAL = 554,

	        ALREADY_EXIST_ACCOUNT_LINK = 302,
	        FAILED_CERTIFY_FACEBOOK = 1039,
            FAILED_CERTIFY_GOOGLE_PLAY_ACCOUNT = 1041,
	        FAILED_CERTIFY_APPLE_GAME_CENTER_ACCOUNT = 1043, 
        }


        [ProtoBuf.ProtoMember(1)]
        public int ResultNumber { get; set; }


        /// <summary>
        /// Tags 2 to 4 identify these fields on the wire. Changing a tag number breaks decoding
        /// between builds that disagree on it.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public long UserKey;

        [ProtoBuf.ProtoMember(3)]
        public string UUID;

        [ProtoBuf.ProtoMember(4)]
        public ulong ServiceSerial;
    }
}
