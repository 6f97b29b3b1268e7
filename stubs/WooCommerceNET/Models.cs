/*
 * Stand-in for the WooCommerceNET client library: the REST API v3 records, with only the fields
 * that WooManager reads or writes. Prices travel as strings, as the API sends them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace WooCommerceNET.WooCommerce.v3
{
    public class Product
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        public bool? featured { get; set; }
        public string catalog_visibility { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string sku { get; set; }
        [JsonConverter(typeof(PriceConverter))]
        public decimal? price { get; set; }
        [JsonConverter(typeof(PriceConverter))]
        public decimal? regular_price { get; set; }
        public DateTime? date_modified { get; set; }
        public string tax_status { get; set; }
        public bool? manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public string stock_status { get; set; }
        public string backorders { get; set; }
        public bool? sold_individually { get; set; }
        public bool? reviews_allowed { get; set; }
        public List<ProductCategoryLine> categories { get; set; }
        public List<ProductTagLine> tags { get; set; }
        public List<ProductImage> images { get; set; }
    }

    public class ProductImage
    {
        public int? id { get; set; }
        public string src { get; set; }
        public string alt { get; set; }
    }

    public class ProductCategoryLine
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
    }

    public class ProductTagLine
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class ProductCategory
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
        public int? parent { get; set; }
        public ProductCategoryImage image { get; set; }
    }

    public class ProductCategoryImage
    {
        public int? id { get; set; }
        public string src { get; set; }
    }

    public class Order
    {
        public int? id { get; set; }
        public string status { get; set; }
        public List<OrderMeta> meta_data { get; set; }
    }

    public class OrderMeta
    {
        public int? id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }

    /// <summary>
    /// decimal? written as the API's price string ("10.50", "" for none), read from a string or a number.
    /// </summary>
    public class PriceConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(decimal?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string text = Convert.ToString(reader.Value, CultureInfo.InvariantCulture);
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value) ? value : (decimal?)null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((decimal?)value)?.ToString(CultureInfo.InvariantCulture) ?? "");
        }
    }
}
