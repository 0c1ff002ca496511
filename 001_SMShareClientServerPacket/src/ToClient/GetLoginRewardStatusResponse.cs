/*
 * Server reply describing the next daily and limited login rewards. Each reward pairs a day number
 * with a serialized TimeSpan of remaining time, and each TimeSpan also gets an int-seconds view.
 */
using System;
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetLoginRewardStatusResponse : IToClientPacketBase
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
        public short NextLoginRewardDay;

        [ProtoMember(3)]
        public TimeSpan LeftNextLoginRewardTime;
        /// <summary>
        /// Has no ProtoMember, so it is never sent; it reads and writes LeftNextLoginRewardTime,
        /// e.g. setting 90 stores a TimeSpan of one minute thirty seconds.
        /// </summary>
        public int LeftNextLoginRewardSecond
        {
            get { return RoundDown.DoubleToInt32(LeftNextLoginRewardTime.TotalSeconds); }
            set { LeftNextLoginRewardTime = TimeSpan.FromSeconds(value); }
        }

        [ProtoMember(4)]
        public short NextLoginLimitRewardDay;

        [ProtoMember(5)]
        public TimeSpan LeftNextLoginLimitRewardTime;
        /// <summary>
        /// The same unsent seconds view, over LeftNextLoginLimitRewardTime.
        /// </summary>
        public int LeftNextLoginLimitRewardSecond
        {
            get { return RoundDown.DoubleToInt32(LeftNextLoginLimitRewardTime.TotalSeconds); }
            set { LeftNextLoginLimitRewardTime = TimeSpan.FromSeconds(value); }
        }
    }
}
