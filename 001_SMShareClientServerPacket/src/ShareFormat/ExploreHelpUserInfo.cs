/*
 * Protobuf contract summarizing another user for exploration help: key, nick, level, avatar and
 * leader ids, leader dress and friend flag.
 */
using ProtoBuf;
using ShareGameDataStorage = ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ShareFormat
{
  [ProtoContract]
  public class ExploreHelpUserInfo
  {
    [ProtoMember(1)]
    public long UserKey;

    [ProtoMember(2)]
    public string Nick;

    [ProtoMember(3)]
    public int Level;

    [ProtoMember(4)]
    public int AvataId;

    [ProtoMember(5)]
    public int AvataIllustId;

    [ProtoMember(6)]
    public int AvataLeaderId { get; set; }

    [ProtoMember(7)]
    public int AvataLeaderDress { get; set; }

    /// <summary>
    /// Built anew from AvataLeaderDress on every read and not serialized; changing the returned
    /// store does not change the int sent on the wire.
    /// </summary>
    public ShareGameDataStorage.AvataDressEnableStore AvataLeaderDressEnableStore { get { return new ShareGameDataStorage.AvataDressEnableStore(AvataLeaderDress); } }

    [ProtoMember(8)]
    public bool IsMyFriend;
  }
}
