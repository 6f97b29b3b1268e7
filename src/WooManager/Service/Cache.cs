/*
 * Saves a timestamped list of items of type T as JSON in a Cache folder beside the executable,
 * with the file named after the type's simple name. Callers fill Lista and Data and call SaveCache
 * to write them, and LoadCache reads them back into the current instance. TemCache reports whether
 * both a date and a non-empty list are present. CacheProdutos adds the query settings behind a
 * product list and joins them into Key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WooCommerceNET.WooCommerce.v3;
using Newtonsoft.Json;

namespace WooManager.Service
{
    public class Cache<T>
    {
        private readonly string FilePath;

     
        public DateTime Data { get; set; } = DateTime.MinValue;
        public List<T> Lista { get; set; } = null;

        public Cache()
        {
            // Keeps only the text after the last dot of the type name, e.g.
            // WooCommerceNET.WooCommerce.v3.Product becomes Product, so the file is
            // Cache\Product.json.
            string n = typeof(T).ToString();
            n = n.Substring(n.LastIndexOf(".") + 1);
            FilePath = Path.Combine(System.Windows.Forms.Application.StartupPath + @"\Cache\", n + ".json");
        }

        public bool TemCache 
        {
            // False when Data was never set or Lista is null or empty; a null Lista makes Count
            // null, and null compared with 0 is false.
            get { return this.Data != DateTime.MinValue && this.Lista?.Count > 0; }
        }

        public void Clear()
        {
            this.Data = DateTime.MinValue;
            this.Lista?.Clear();
        }

        public void LoadCache()
        {
            if (File.Exists(FilePath))
                JsonConvert.PopulateObject(File.ReadAllText(FilePath), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
        }

        public void SaveCache()
        {
            // Creates the Cache folder on first save, because WriteAllText fails when the
            // directory does not exist.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(this));
        }
    }

    public class CacheProdutos : Cache<Product>
    {
        public string Filter { get; set; }
        public int Page { get; set; }
        public int PerPage { get; set; }
        public string Status { get; set; }
        public bool filterName { get; set; }
        public bool filterSKU { get; set; }
        public bool filterId { get; set; }
        /// <summary>
        /// Joins every query setting with slashes, e.g. False/False/True/1/20/shirt/publish, so two
        /// requests get the same key only when all their settings match.
        /// </summary>
        public string Key { get => filterId.ToString() + "/" + filterSKU.ToString() + "/" + filterName.ToString() + "/" + Page + "/" + PerPage + "/" + Filter + "/" + Status; }
    }
}
