/*
 * Response carrying a single flowerpot, also used right after one is purchased.
 * ToShareUserDataFormat converts that FlowerpotData into a UserFlowerpotData stamped with the
 * current local time. The list response converts each of its pots the same way.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using ShareUserGameDataFormat;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System;

    /// <summary>
    /// フラワーポットの情報を１つ得るリクエストの返り値となるレスポンスです
    /// 購入直後にも使用されます
    /// </summary>
    [ProtoContract]
    public class GetFlowerpotValueResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Backing field for Flowerpot; it is null until read or set.
        /// </summary>
        private FlowerpotData flowerpot;
        /// <summary>
        /// 購入したフラワーポットの情報
        /// </summary>
        [ProtoMember(2)]
        public FlowerpotData Flowerpot
        {
            // The getter creates an empty FlowerpotData when none is held, so
            // ToShareUserDataFormat never dereferences null even if tag 2 was absent.
            get { return this.flowerpot ?? (this.flowerpot = new FlowerpotData()); }
            set { this.flowerpot = value; }
        }
        public UserFlowerpotData ToShareUserDataFormat()
        {
            DateTime updateTime = DateTime.Now;
            // DateTime.Now is taken at call time, so converting the same response twice can
            // produce two different update times.
            return this.Flowerpot.ToShareUserDataFormat(updateTime);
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
