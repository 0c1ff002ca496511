/*
 * Declares the protobuf-net request that updates device information: device type, push token, a
 * push-ignore flag, contents version, build number and language code. PushToken wraps a private
 * field so reads never yield null. Fields declared after PageName still carry tags 7 to 9, because
 * a member's position in the class does not affect its protobuf tag.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UpdateDeviceInfoRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UpdateDeviceInfo.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public GlobalConsts.DeviceTypes DeviceType;

        // ##################################################
        // PushToken 은 애플 푸시 갱신에 대응하기 위해 추가했습니다.
        private string pushToken;

        /// <summary>
        /// Tag 6 follows PushToken's tag 5, even though that property is declared further down.
        /// </summary>
        [ProtoMember(6)]
        public bool IsIgnorePush;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Reading turns a null token into string.Empty and stores it. Serialization reads through
        /// this getter, so it sees an empty string instead of null.
        /// </summary>
        [ProtoMember(5)]
        public string PushToken
        {
            get
            {
                if (null == this.pushToken)
	                this.pushToken = string.Empty;

                return this.pushToken;
            }
            set { this.pushToken = value; }
        }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }

        // ##################################################
        // ContentsVersion 을 추가하면서, BuildNumber 도 추가됨.
        // 클라가 사용할 용도로 서버에서는 저장하지 않음.
        [ProtoMember(7)]
        public string ContentsVersion;

        [ProtoMember(8)]
        public int BuildNumber;

        // ##################################################
        // StepVersion.24 에 대응하여 추가
        [ProtoMember(9)]
        public int LanguageCode;
    }
}
