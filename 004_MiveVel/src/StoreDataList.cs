/// <summary>
/// One shop product as the store screens use it, made by ajax_Store from the server's product
/// lists. market_iap_id is "-" for a product bought with in-game currency, otherwise the market's
/// in-app product id.
/// </summary>
public class StoreDataList
{
	public int shop_product_id;
	public bool is_unlimited_buy;
	public GlobalConsts.CurrencyTypes shop_cost_type;
	public int shop_cost_amount;

	/// <summary>Key into UI_Comp_Store.StoreData (the display strings).</summary>
	public string display_title;
	/// <summary>1 shows the "new" mark, 2 the "sale" mark.</summary>
	public int display_dc;
	/// <summary>Store tab, 0 to 3 (the ClientConsts.StoreType values).</summary>
	public int display_category;

	public string market_iap_id;

	// The rewards are sent back with a purchase for the server to check against its product.
	public GlobalConsts.ItemTypes reward_item_type_1;
	public int reward_item_id_1;
	public int reward_item_count_1;
	public GlobalConsts.ItemTypes reward_item_type_2;
	public int reward_item_id_2;
	public int reward_item_count_2;
	public GlobalConsts.ItemTypes reward_item_type_3;
	public int reward_item_id_3;
	public int reward_item_count_3;
}
