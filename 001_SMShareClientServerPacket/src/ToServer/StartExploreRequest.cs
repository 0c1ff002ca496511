/*
 * Declares the protobuf-net request to start an exploration. It holds the explore id, costs in
 * money, stars and an inventory item, an event key, the avatar ids sent out, friend helpers and
 * one optional non-friend helper. Helpers use the nested ExploreHelpUser contract, which pairs a
 * user key with an avatar id. The two lists and HelpNonFriend sit on private fields and are
 * created on first read, so their getters never return null. ExploreIntervalSecond is an
 * unserialized int view of ExploreIntervalTime.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class StartExploreRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "StartExplore.aspx";


        // < Sub Classes >
        [ProtoContract]
        public class ExploreHelpUser
        {
            // < Member Fields >
            [ProtoMember(1)]
            public long UserKey;

            [ProtoMember(2)]
            public int AvataId;


            // < Functions >
            public bool IsEmpty()
            {
                // Emptiness depends on AvataId alone. A helper with UserKey 5 and AvataId 0 counts
                // as empty, and so does a newly constructed helper.
                return 0 == AvataId;
            }
        }


        // < Member Fields >
        [ProtoMember(4)]
        public int ExploreId;

        [ProtoMember(5)]
        public int UseMoney;

        [ProtoMember(6)]
        public int UseStar;

        /// <summary>
        /// UseInventoryItemId and UseInventoryItemCount describe the item cost. The held count is
        /// sent separately as CurrentUseInventoryItemCount at tag 16.
        /// </summary>
        [ProtoMember(7)]
        public int UseInventoryItemId;

        [ProtoMember(8)]
        public int UseInventoryItemCount;

        [ProtoMember(9)]
        public int EventKey;

        /// <summary>
        /// Backing fields for tags 10 and 11. They stay null until the matching property is read or
        /// set.
        /// </summary>
        private List<ExploreHelpUser> helpFriendList;

        private List<int> exploreAvataIdList;

        [ProtoMember(12)]
        public int RewardVersion;

        // ##################################################
        // StepVersion.7 에 대응하여 추가
        [ProtoMember(13)]
        public TimeSpan ExploreIntervalTime;

        [ProtoMember(14)]
        public bool IsUnlimitedType;

        // ##################################################
        // StepVersion.15 에 대응하여 추가
        private ExploreHelpUser helpNonFriend;

        // ##################################################
        // StepVersion.30 에 대응하여 추가
        [ProtoMember(16)]
        public int CurrentUseInventoryItemCount;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// The first read replaces a null field with an empty list and keeps it, so the list can be
        /// filled in place. Protobuf writes nothing for an empty repeated field.
        /// </summary>
        [ProtoMember(10)]
        public List<ExploreHelpUser> HelpFriendList
        {
            get
            {
                if (null == this.helpFriendList)
	                this.helpFriendList = new List<ExploreHelpUser>();

                return this.helpFriendList;
            }
            set { this.helpFriendList = value; }
        }

        [ProtoMember(11)]
        public List<int> ExploreAvataIdList
        {
            get
            {
                if (null == this.exploreAvataIdList)
	                this.exploreAvataIdList = new List<int>();

                return this.exploreAvataIdList;
            }
            set { this.exploreAvataIdList = value; }
        }

        /// <summary>
        /// Setting 120 stores a 120-second TimeSpan. Reading returns RoundDown.DoubleToInt32 of
        /// TotalSeconds. Only ExploreIntervalTime, at tag 13, is serialized.
        /// </summary>
        public int ExploreIntervalSecond
        {
            get { return OwlLibForUnity.Types.RoundDown.DoubleToInt32(this.ExploreIntervalTime.TotalSeconds); }
            set { this.ExploreIntervalTime = TimeSpan.FromSeconds(value); }
        }

        /// <summary>
        /// Never null: an unset helper reads back as a new ExploreHelpUser whose IsEmpty() is true.
        /// Test IsEmpty() rather than null to tell whether a helper is present.
        /// </summary>
        [ProtoMember(15)]
        public ExploreHelpUser HelpNonFriend
        {
            get
            {
                if (null == this.helpNonFriend)
	                this.helpNonFriend = new ExploreHelpUser();

                return this.helpNonFriend;
            }
            set { this.helpNonFriend = value; }
        }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
