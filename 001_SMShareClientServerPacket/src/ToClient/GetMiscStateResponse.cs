/*
 * Server reply carrying assorted per-account flags and settings: review answers, several
 * serialized TimeSpans, the last agreed term version, a language code and a push flag. Two of the
 * TimeSpans also get whole-second views typed as long.
 */
using System;
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetMiscStateResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoMember(2)]
        public bool IsReviewAgree;

        [ProtoMember(3)]
        public bool IsReviewDoNotAsk;

        [ProtoMember(4)]
        public TimeSpan LastReviewTimeLaterTime;
        /// <summary>
        /// Returns long through DoubleToInt64 rather than the int views used in the other replies;
        /// it is not serialized, only derived from LastReviewTimeLaterTime.
        /// </summary>
        public long LastReviewTimeLaterSecond
        {
            get { return RoundDown.DoubleToInt64(LastReviewTimeLaterTime.TotalSeconds); }
            set { LastReviewTimeLaterTime = TimeSpan.FromSeconds(value); }
        }

        [ProtoMember(5)]
        public TimeSpan LastAdidUpdateTimeLaterTime;
        /// <summary>
        /// The same long seconds view over LastAdidUpdateTimeLaterTime; setting it replaces the
        /// TimeSpan.
        /// </summary>
        public long LastAdidUpdateTimeLaterSecond
        {
            get { return RoundDown.DoubleToInt64(LastAdidUpdateTimeLaterTime.TotalSeconds); }
            set { LastAdidUpdateTimeLaterTime = TimeSpan.FromSeconds(value); }
        }

        /// <summary>
        /// Agree term version
        /// </summary>
        [ProtoMember(6)]
        public int LastAgreeTermVersion;

        [ProtoMember(7)]
        public int LanguageCode;

        [ProtoMember(8)]
        public bool IsIgnorePush;

        /// <summary>
        /// Unlike tags 4 and 5, this TimeSpan has no seconds accessor, so read it directly.
        /// </summary>
        [ProtoMember(9)]
        public TimeSpan LastPushInfoUpdateTimeLaterTime;
    }
}
