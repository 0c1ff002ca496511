/*
 * Describes the profile one user exposes to others: identity, level and seconds since last login,
 * avatar and collection counts, three badge slots, nickname and comment. It also covers the
 * leading avatar's id, dress and master flag, from which implementers build a dress store.
 */
namespace SM_Share.ClientServerPacket.ShareFormat
{
    public interface IOpenUserPublicData
    {
        long UserKey { get; set; }

        int Level { get; set; }

        int LastLoginIntervalSecond { get; set; }

        int AvataId { get; set; }

        int AvataIllustId { get; set; }

        int MandrakeCount { get; set; }

        int IllustCount { get; set; }

        int BadgeSlot_1 { get; set; }

        int BadgeSlot_2 { get; set; }

        int BadgeSlot_3 { get; set; }

        string NickName { get; set; }

        string Comment { get; set; }

        int AvataLeaderId { get; set; }

        int AvataLeaderDress { get; set; }

        bool AvataLeaderIsMaster { get; set; }

        ShareUserGameDataFormat.AvataDressEnableStore CreateAvataLeaderDressEnableStore();
    }
}
