namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// マンドレイク合成リクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class CompositeMandrakeResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }


        /// <summary>
        /// 消費したインベントリアイテムID
        /// </summary>
        [ProtoMember(2)]
        public int UseItemId_1;
        /// <summary>
        /// 消費したインベントリアイテム数
        /// </summary>
        [ProtoMember(3)]
        public int UseItemCount_1;
        /// <summary>
        /// 消費したインベントリアイテムID
        /// </summary>
        [ProtoMember(4)]
        public int UseItemId_2;
        /// <summary>
        /// 消費したインベントリアイテム数
        /// </summary>
        [ProtoMember(5)]
        public int UseItemCount_2;
        /// <summary>
        /// 消費したインベントリアイテムID
        /// </summary>
        [ProtoMember(6)]
        public int UseItemId_3;
        /// <summary>
        /// 消費したインベントリアイテム数
        /// </summary>
        [ProtoMember(7)]
        public int UseItemCount_3;


		/// <summary>
		/// 獲得したマンドレイク合成アイテムID
		/// </summary>
		[ProtoMember(8)]
		public int AcquireCompositeMandrakeId;

		/// <summary>
		/// 消費したお金
		/// </summary>
		[ProtoMember(9)]
		public int UseMoney;

		/// <summary>
		/// 消費したスター
		/// </summary>
		[ProtoMember(10)]
		public int UseStar;

		/// <summary>
		/// 獲得した経験値
		/// </summary>
		[ProtoMember(11)]
		public int AcquireExp;
        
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


			/// <summary>
			/// アイテムの同期を行ってください
			/// </summary>
			NEED_SYNC_INVENTORY = 515,

			/// <summary>
			/// 為替の同期を行ってください
			/// </summary>
			NEED_SYNC_CURRENCY = 511,
			
            /// <summary>
            /// マンドレイク合成済みアイテムの同期を行ってください
            /// </summary>
            NEED_SYNC_MANDRAKE_COMPOSITE = 568
        }

    }
}
