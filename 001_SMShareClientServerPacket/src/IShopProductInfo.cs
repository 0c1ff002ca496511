/*
 * Read-only view of a shop product: an ID, enable and unlimited-purchase flags, a price given as
 * one currency type plus amount, up to three reward items each given as type, id and count,
 * display text and category fields, a market-billing flag and second counts bounding when it
 * shows.
 */
using OwlLibForUnity;
/// <summary>
/// サーバ（Mysql)側商品構造
/// </summary>
public interface IShopProductInfo
{
    int ShopProductId { get; }
    bool IsUnlimitedBuy { get; }
    bool IsEnable { get; }

    GlobalConsts.CurrencyTypes ShopCostType { get; }
    int ShopCostAmount { get; }

    short RewardItemType_1 { get; }
    int RewardItemId_1 { get; }
    int RewardItemCount_1 { get; }
    short RewardItemType_2 { get; }
    int RewardItemId_2 { get; }
    int RewardItemCount_2 { get; }
    short RewardItemType_3 { get; }
    int RewardItemId_3 { get; }
    int RewardItemCount_3 { get; }
    
    string DisplayTitle { get; }
    string DisplayDescription { get; }
    string DisplayIcon { get; }
    int DisplayDc { get; }
    int DisplayCategory { get; }

    bool IsMarketProduct { get; }     // google基本課金対象

    // 商品の表示設定のローカル計算用
    int StartEnableLeftSecond { get; }
    int ExpireEnableLeftSecond { get; }

};
