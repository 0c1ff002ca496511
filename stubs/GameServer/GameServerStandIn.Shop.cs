// Stand-in for the game server's shop (part of GameServerStandIn): the products it sells, read from
// ShopProducts.txt beside the program (tab-separated, a header of the product fields; MarketIapId "-"
// for a product priced in the game's currencies, else an in-app purchase id; IsUnlimitedBuy True for
// one that may be bought again), all enabled, answered as the normal and the market product lists;
// and what each account bought, answered as its buy record (the same bit groups as the owned-flag lists).
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        private string[] shopProducts;

        private void AnswerShop(object request, IToClientPacketBase response)
        {
            var user = request as IToServerPacketUser;
            var buyNormal = request as BuyNormalProductRequest;
            var buyMarket = request as BuyMarketProductRequest;
            if (buyNormal != null || buyMarket != null)
            {
                this.accounts[user.UserKey].Bought.Add(buyNormal != null ? buyNormal.ShopProductId : buyMarket.ShopProductId);
            }
            var bought = response as GetShopProductBuyRecordListResponse;
            if (bought != null)
            {
                bought.ShopProductBuyRecordGroupList = Bits(this.accounts[user.UserKey].Bought).RowList;
            }

            var normal = response as GetNormalProductListResponse;
            var market = response as GetMarketProductListResponse;
            if (normal == null && market == null)
            {
                return;
            }
            if (this.shopProducts == null)
            {
                this.shopProducts = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShopProducts.txt"));
            }
            string[] header = this.shopProducts[0].Split('\t');
            for (int row = 1; row < this.shopProducts.Length; row++)
            {
                string[] cells = this.shopProducts[row].Split('\t');
                bool isMarket = cells[Array.IndexOf(header, "MarketIapId")] != "-";
                if (isMarket ? market == null : normal == null)
                {
                    continue;
                }
                object product = Fill(isMarket ? (object)new ShopMarketProductInfo { IsEnable = true } : new ShopNormalProductInfo { IsEnable = true }, header, cells);
                if (isMarket)
                {
                    market.MarketProductList.Add((ShopMarketProductInfo)product);
                }
                else
                {
                    normal.NormalProductList.Add((ShopNormalProductInfo)product);
                }
            }
        }

        /// <summary>Sets the target's fields and properties that the names name to the values, converted from the text of a data file.</summary>
        private static object Fill(object target, string[] names, string[] values)
        {
            for (int i = 0; i < names.Length; i++)
            {
                foreach (MemberInfo member in target.GetType().GetMember(names[i], PublicInstance))
                {
                    SetMember(member, target, TypeDescriptor.GetConverter(DataType(member)).ConvertFromInvariantString(values[i]));
                }
            }
            return target;
        }
    }
}
