/*
 * Declares the protobuf-net request to reset a meteor's seeds. It carries the meteor id, the time
 * left before the reset as a TimeSpan, the seed ids at tag 6, and the stars spent and held. The
 * seed list is created on first read. ResetLeftSecond is an unserialized int view of
 * ResetLeftTime.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ResetMeteorSeedRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "ResetMeteorSeed.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public int MeteorId;

        [ProtoMember(5)]
        public TimeSpan ResetLeftTime;

        // ##################################################
        // StepVersion.7 에 대응하여 추가
        private List<int> seedList;

        /// <summary>
        /// Tag 6 is not skipped here: the SeedList property below uses it.
        /// </summary>
        [ProtoMember(7)]
        public int UseStar;

        [ProtoMember(8)]
        public int CurrentStar;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Setting 30 stores a 30-second TimeSpan. Reading converts TotalSeconds through
        /// RoundDown.DoubleToInt32 and returns an int.
        /// </summary>
        public int ResetLeftSecond
        {
            get { return OwlLibForUnity.Types.RoundDown.DoubleToInt32(this.ResetLeftTime.TotalSeconds); }
            set { this.ResetLeftTime = TimeSpan.FromSeconds(value); }
        }

        /// <summary>
        /// The getter never returns null. The first read of an unset or null field stores a new
        /// empty list, so callers can Add directly. Assigning null through the setter is undone on
        /// the next read.
        /// </summary>
        [ProtoMember(6)]
        public List<int> SeedList
        {
            get
            {
                if (null == this.seedList)
	                this.seedList = new List<int>();

                return this.seedList;
            }
            set { this.seedList = value; }
        }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
