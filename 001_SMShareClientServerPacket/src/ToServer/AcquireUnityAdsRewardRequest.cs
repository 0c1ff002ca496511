/*
 * Describes a protobuf-net message for an ad reward tied to a flowerpot slot. It carries a time
 * reduction, the next cooldown interval and a total play count. ReduceSecond is an int view over
 * ReduceTime that is not serialized, so only the TimeSpan goes on the wire.
 */
using System;

using ProtoBuf;

using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class AcquireUnityAdsRewardRequest : IToServerPacketUser
    {
        [ProtoMember(1)]
        public long UserKey
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public string UserUUID
        {
            get;
            set;
        }

        [ProtoMember(3)]
        public int ServerKey
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public short FlowerpotSlotId;

        [ProtoMember(5)]
        public TimeSpan ReduceTime;

        [ProtoMember(6)]
        public TimeSpan NextCoolDownInterval;

        [ProtoMember(7)]
        public int CurrentTotalPlayCount;

        /// <summary>
        /// Not a ProtoMember, so it has no wire form of its own. Reading it passes
        /// ReduceTime.TotalSeconds through RoundDown.DoubleToInt32, and setting it replaces
        /// ReduceTime.
        /// </summary>
        public int ReduceSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(ReduceTime.TotalSeconds);
            }
            set
            {
                // For example, setting 90 stores a TimeSpan of 90 seconds, and a later read passes
                // 90.0 to RoundDown.DoubleToInt32.
                ReduceTime = TimeSpan.FromSeconds(value);
            }
        }

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "AcquireUnityAdsReward.aspx";
    }
}
