/*
 * Wire record pairing an exploration slot number with the avatar in it and a flag for a pending
 * reward.
 */
using ProtoBuf;

/// <summary>
/// どのアバターがどのクエストに出ているのか、その情報を表す
/// </summary>
namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class RunningExploreAvataSlotInfo
    {
        [ProtoMember(1)]
        public int SlotNumber;
        [ProtoMember(2)]
        public int AvataId;
        [ProtoMember(3)]
        public bool IsExistReward;
    }
}
