/*
 * Protobuf response to sending presents to all friends: a result code, a count, and the keys of
 * the friends who received presents.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class SendPresentToAllFriendResponse : IToClientPacketBase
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
        }
        /// <summary>
        /// The count is stored as its own field, so nothing in this class ties
        /// SendPresentFriendCount to SendPresentFriendList.Count.
        /// </summary>
        [ProtoMember(2)]
        public int SendPresentFriendCount;
        /// <summary>
        /// The getter creates and keeps an empty list whenever this field is null, so the property
        /// never returns null.
        /// </summary>
        List<long> sendPresentFriendList;
        [ProtoMember(3)]
        public List<long> SendPresentFriendList
        {
            get
            {
                return sendPresentFriendList ?? (sendPresentFriendList = new List<long>());
            }
            set
            {
                sendPresentFriendList = value;
            }
        }
    }
}
