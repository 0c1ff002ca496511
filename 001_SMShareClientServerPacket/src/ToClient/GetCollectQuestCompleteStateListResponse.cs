/*
 * Response listing, as BitGroupListRow entries, whether each collect quest's reward has already
 * been claimed. GetCompleteCollectQuest turns the rows into a LinearDataStorageWithEnable labelled
 * "COMPLETE_COLLECTION_QUEST". It uses the same helper and argument pattern as the badge and
 * explore list responses.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using ShareUserGameDataFormat;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    [ProtoContract]
    public class GetCollectQuestCompleteStateListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Backing field for CollectQuestCompleteList; it stays null until the property is read or
        /// set.
        /// </summary>
        private List<BitGroupListRow> collectQuestCompleteList;
        /// <summary>
        /// 図鑑クエストの報酬受け取りを行ったかどうかのリスト
        /// </summary>
        [ProtoMember(2)]
        public List<BitGroupListRow> CollectQuestCompleteList
        {
            // The list is created lazily, so reads never see null; assigning null resets it for
            // the next read.
            get { return this.collectQuestCompleteList ?? (this.collectQuestCompleteList = new List<BitGroupListRow>()); }
            set { this.collectQuestCompleteList = value; }
        }

        public LinearDataStorageWithEnable GetCompleteCollectQuest()
        {
            // Converts the current rows, passing the fixed third argument 60. The result is not
            // cached here, so each call repeats the conversion.
            return BitGroupListRow.ToLinearDataStorageWithEnable("COMPLETE_COLLECTION_QUEST", this.CollectQuestCompleteList, 60);
        }

        /*-------------------------------------------------------*/
        public enum Results
        {
            /// <summary>
            /// 処理の正常終了を意味します
            /// </summary>
            Success = 0,

            /// <summary>
            /// 処理の結果を特定できない失敗を意味します
            /// </summary>
            UnkownFailed = 2,

            /// <summary>
            /// UUIDから記録上のアカウントが見つかりませんでした
            /// </summary>
            NotExistAccountFromUUID = 502,

            /// <summary>
            /// リクエストのパラメータが、無効な値を持っています。
            /// サーバー側が受け付けられない値でした
            /// </summary>
            INVALID_INPUT_PARAMMETER = 202,

            /// <summary>
            /// 指定したバージョンのロジックは既に非対応となっているため、処理できませんでした
            /// パッケージバージョンチェック処理などの実行をアプリ側が忘れている場合発生する事があります。
            /// </summary>
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,


        }


    }
}
