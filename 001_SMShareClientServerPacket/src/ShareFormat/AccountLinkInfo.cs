/*
 * Protobuf contract for one account link: its link type and id, registration and last-login times
 * in UTC, two intervals, the expiry time left, and whether the link can expire.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract]
    public class AccountLinkInfo
    {
        [ProtoMember(1)]
        public GlobalConsts.AcccountLinkBenderType LinkBenderType;
        string linkBenderId;
        /// <summary>
        /// LinkBenderId uses field number 8 although it is declared second. The getter turns a null
        /// id into an empty string and stores it, so readers never see null.
        /// </summary>
        [ProtoMember(8)]
        public string LinkBenderId
        {
            get
            {
                return linkBenderId ?? (linkBenderId = System.String.Empty);
            }
            set
            {
                linkBenderId = value;
            }
        }
        [ProtoMember(2)]
        public System.DateTime RegistTimeUtc;
        [ProtoMember(3)]
        public System.DateTime LastLoginTimeUtc;
        [ProtoMember(4)]
        public System.TimeSpan RegistOfInterval;
        [ProtoMember(5)]
        public System.TimeSpan LastLoginOfInterval;
        [ProtoMember(6)]
        public System.TimeSpan ExpireLeftTime;
        [ProtoMember(7)]
        public bool IsExpirable;
    }
}
