/*
 * Server reply describing the explore in progress: its id, reward version, whether it is
 * unlimited, ExplredCount, remaining times for completion and for help, the avatar slots in use
 * and the helping friends. IsRunning reports whether an explore id was returned.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetRunningExploreResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NotExistRunningExpore = 548,
            UnkownFailed = 2
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }


        [ProtoMember(2)]
        public bool IsUnlimitedType;

        [ProtoMember(3)]
        public int ExploreId;

        [ProtoMember(4)]
        public int RewardVersion;

        [ProtoMember(5)]
        public TimeSpan LeftCompleteInTime;
        /// <summary>
        /// Unsent seconds view over LeftCompleteInTime; setting 300 stores five minutes.
        /// </summary>
        public int LeftCompleteInSecond
        {
            get { return RoundDown.DoubleToInt32(LeftCompleteInTime.TotalSeconds); }
            set { LeftCompleteInTime = TimeSpan.FromSeconds(value); }
        }

        [ProtoMember(6)]
        public int ExplredCount;

        [ProtoMember(7)]
        public TimeSpan LeftHelpNoneFriendInTime;
        /// <summary>
        /// The same unsent view over LeftHelpNoneFriendInTime.
        /// </summary>
        public int LeftHelpNoneFriendInSecond
        {
            get { return RoundDown.DoubleToInt32(LeftHelpNoneFriendInTime.TotalSeconds); }
            set { LeftHelpNoneFriendInTime = TimeSpan.FromSeconds(value); }
        }

        List<RunningExploreAvataSlotInfo> exploreAvataSlotList;
        [ProtoMember(8)]
        public List<RunningExploreAvataSlotInfo> ExploreAvataSlotList
        {
            // Both lists are created on first read, so a reply without slots or helpers still
            // returns empty lists.
            get { return exploreAvataSlotList ?? (exploreAvataSlotList = new List<RunningExploreAvataSlotInfo>()); }
            set { exploreAvataSlotList = value; }
        }

        List<ExploreHelpUserInfo> helperFriendList;
        [ProtoMember(9)]
        public List<ExploreHelpUserInfo> HelperFriendList
        {
            get { return helperFriendList ?? (helperFriendList = new List<ExploreHelpUserInfo>()); }
            set { helperFriendList = value; }
        }

        public bool IsRunning()
        {
            // ExploreId 0 is the only value treated as not running. Any other id, including
            // negatives, counts as running, and no other field is consulted.
            if (ExploreId == 0)
                return false;

            return true;
        }
    }
}
