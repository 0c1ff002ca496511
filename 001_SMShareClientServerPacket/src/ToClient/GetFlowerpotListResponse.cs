/*
 * Response carrying all of a user's flowerpots as FlowerpotData entries. ToShareUserDataFormat
 * converts them one by one into UserFlowerpotData for the shared user data format. Every entry is
 * stamped with one update time taken at the start of the call.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using ShareUserGameDataFormat;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// フラワーポット情報全補間のリクエストから発生する返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetFlowerpotListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        private List<FlowerpotData> flowerpotList;

        /// <summary>
        /// ユーザーが持つフラワーポット情報リスト
        /// </summary>
        [ProtoMember(2)]
        public List<FlowerpotData> FlowerpotList
        {
            // The list is created lazily, so the conversion below runs on zero items instead of
            // throwing when no pots were sent.
            get { return this.flowerpotList ?? (this.flowerpotList = new List<FlowerpotData>()); }
            set { this.flowerpotList = value; }
        }
        public List<UserFlowerpotData> ToShareUserDataFormat()
        {
            // DateTime.Now is read once, so all converted pots share the same local time; reading
            // it inside the loop could give them slightly different stamps.
            DateTime updateTime = DateTime.Now;
            int count = this.FlowerpotList.Count;

            // Capacity is preset to the source count. A new list is returned on every call and
            // keeps the source order; for example, pots [A, B] give [A', B'].
            List<UserFlowerpotData> shareUserDataFormatList = new List<UserFlowerpotData>(count);

            for (int i = 0; i < count; i++)
            {
                UserFlowerpotData shareUserData = this.FlowerpotList[i].ToShareUserDataFormat(updateTime);
                shareUserDataFormatList.Add(shareUserData);
            }

            return shareUserDataFormatList;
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
