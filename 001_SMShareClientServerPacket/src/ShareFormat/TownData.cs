/*
 * Town foreground, background and tile ids for the wire, convertible to TownUserData.
 */
using ProtoBuf;
using ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class TownData
    {

        [ProtoMember(1)]
        public int TownForegroundId;
        [ProtoMember(2)]
        public int TownBackgroundId;
        [ProtoMember(3)]
        public int TownTileId;

        public TownData()
        {
        }

        /// <summary>
        /// Leaves TownForegroundId at 0.
        /// </summary>
        public TownData(int townBackgroundId, int townTileId)
        {
            this.TownBackgroundId = townBackgroundId;
            this.TownTileId = townTileId;
        }

        /// <summary>
        /// Passes only the background and tile ids, so TownForegroundId is not carried into the
        /// result.
        /// </summary>
        public TownUserData ToShareUserDataFormat()
        {
            return new TownUserData(TownBackgroundId, TownTileId);
        }
    }
}
