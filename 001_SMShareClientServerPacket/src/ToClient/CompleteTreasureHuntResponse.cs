namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// お宝探し情報を終了した旨のリクエスト
    /// 返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class CompleteTreasureHuntResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// 終了したスロットのスロット添え字
        /// </summary>
		[ProtoMember(2)]
		public short TreasureHuntSlotIdx;

		/// <summary>
		/// 消費したスター数
		/// </summary>
		[ProtoMember(3)]
		public int UseStar;


		// 結果

        /// <summary>
        /// 獲得したお金の数
        /// </summary>
		[ProtoMember(4)]
		public int RewardMoney;

        /// <summary>
        /// 獲得したスターの数
        /// </summary>
		[ProtoMember(5)]
		public int RewardStar;
        
        /// <summary>
        /// 獲得したマンドレイク合成アイテムID
        /// </summary>
        [ProtoMember(6)]
        public int RewardMandrakeCompositeId;

		/// <summary>
		/// 獲得したインベントリアイテムID
		/// </summary>
		[ProtoMember(7)]
		public int RewardInventoryItemId;

		/// <summary>
		/// 獲得したインベントリアイテム数
		/// </summary>
		[ProtoMember(8)]
		public int RewardInventoryItemCount;

		/// <summary>
		/// 獲得したインベントリアイテムID
		/// </summary>
		[ProtoMember(9)]
		public int RewardInventoryItemId_2;

		/// <summary>
		/// 獲得したインベントリアイテム数
		/// </summary>
		[ProtoMember(10)]
		public int RewardInventoryItemCount_2;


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
			/// 既に宝探しが完了している
			/// </summary>
			TREASURE_HUNT_FAILED_COMPLETE = 563,

            /// <summary>
            /// 報酬が受け取れるアイテムとして認識できませんでした
            /// </summary>
            INVALID_REWARD_ITEM = 553,
        }

    }
}
