using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UnlockFlowerRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UnlockFlower.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public short FlowerpotSlotId;

        /// <summary>
        /// The money and star costs are separate tags, 5 and 6. A sender that omits tag 6 leaves
        /// UseStar at 0.
        /// </summary>
        [ProtoMember(5)]
        public int UseMoney;

        // ##################################################
        // StepVersion.7 에 대응하여 추가
        [ProtoMember(6)]
        public int UseStar;

        // CurrentMoney 는 내부 연산이 아니라,
        // 로그 등에 사용할 데이터만 얻기 위해 넣은 데이터
        [ProtoMember(7)]
        public int CurrentMoney;

        // CurrentStar 는 내부 연산이 아니라,
        // 로그 등에 사용할 데이터만 얻기 위해 넣은 데이터
        [ProtoMember(8)]
        public int CurrentStar;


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
