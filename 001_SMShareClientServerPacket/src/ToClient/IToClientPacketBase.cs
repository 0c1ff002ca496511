/*
 * Gives every packet sent to the client an integer result number.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    public interface IToClientPacketBase
    {
        int ResultNumber { get; set; }
    }
}
