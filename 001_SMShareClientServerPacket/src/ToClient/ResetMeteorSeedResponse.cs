/*
 * Protobuf response to resetting a meteor's seeds: a result code, the meteor id, the time left
 * until reset, the seed list and the stars used. ResetLeftSecond is an unserialized whole-seconds
 * view over ResetLeftTime.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class ResetMeteorSeedResponse : IToClientPacketBase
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
            NEED_SYNC_METEOR                = 579,
            NEED_SYNC_CURRENCY              = 511,
        }
        [ProtoMember(2)]
        public int MeteorId;
        [ProtoMember(3)]
        public System.TimeSpan ResetLeftTime;
        /// <summary>
        /// ResetLeftSecond is not a ProtoMember, so it never goes on the wire. The getter converts
        /// ResetLeftTime.TotalSeconds to an int through RoundDown.DoubleToInt32. The setter writes
        /// back through TimeSpan.FromSeconds; setting 90 stores a 90-second span.
        /// </summary>
        public int ResetLeftSecond
        {
            get
            {
                return OwlLibForUnity.Types.RoundDown.DoubleToInt32(ResetLeftTime.TotalSeconds);
            }
            set
            {
                ResetLeftTime = System.TimeSpan.FromSeconds(value);
            }
        }
        /// <summary>
        /// The getter creates an empty list on first read, so a message without field 4 still
        /// yields a non-null, empty list.
        /// </summary>
        List<int> seedList;
        [ProtoMember(4)]
        public List<int> SeedList
        {
            get
            {
                return seedList ?? (seedList = new List<int>());
            }
            set
            {
                seedList = value;
            }
        }
        [ProtoMember(5)]
        public int UseStar;
    }
}
