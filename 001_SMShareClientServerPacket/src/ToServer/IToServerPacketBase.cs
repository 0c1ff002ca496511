/*
 * Outgoing packets name their target page; user packets additionally carry the user's key, UUID
 * and server key.
 */
namespace SM_Share.ClientServerPacket.ToServer
{
    public interface IToServerPacketBase
    {
        string PageName { get; }
    }

    public interface IToServerPacketUser : IToServerPacketBase
    {
        long UserKey { get; set; }

        string UserUUID { get; set; }

        int ServerKey { get; set; }
    }
}
