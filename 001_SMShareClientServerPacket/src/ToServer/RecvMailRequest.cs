/*
 * Declares the protobuf-net request to receive a mail. RecvMailKey names the mail, the reward is
 * given as an item type, id and count, and DefaultAcquireMoney sits at tag 8.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class RecvMailRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "RecvMail.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public long RecvMailKey;

        /// <summary>
        /// This field, RewardItemId and RewardItemCount together describe one reward. The type is a
        /// GlobalConsts.ItemTypes enum, which protobuf-net sends as its integer value.
        /// </summary>
        [ProtoMember(5)]
        public GlobalConsts.ItemTypes RewardItemType;

        [ProtoMember(6)]
        public int RewardItemId;

        [ProtoMember(7)]
        public int RewardItemCount;

        // ##################################################
        // StepVersion.4 에 대응하여 추가
        [ProtoMember(8)]
        public int DefaultAcquireMoney;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
