/*
 * Protobuf contract that carries a public key URL, a Base64 signature, a Base64 salt and a
 * timestamp as fields one to four.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract]
    public class AccountLinkBenderAppleInfo
    {
        [ProtoMember(1)]
        public string PublicKeyUrl;

        [ProtoMember(2)]
        public string SignatureOnBase64;

        [ProtoMember(3)]
        public string SaltOnBase64;

        [ProtoMember(4)]
        public ulong Timestamp;
    }
}
