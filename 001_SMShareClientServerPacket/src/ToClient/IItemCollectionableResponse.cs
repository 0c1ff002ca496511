/*
 * Lets a response packet turn the items it grants into a list of integers.
 */
using System.Collections.Generic;
namespace SM_Share.ClientServerPacket.ToClient
{
    public interface IItemCollectionableResponse
    {
        List<int> MakeCollectionableListFromAcquireItem();
    }
}
