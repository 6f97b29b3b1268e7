/*
 * Checks two Teldavex utilities. The first test sorts Item objects with PropertyDescriptorComparer
 * chained by ThenBy, and uses the same chain as the equality comparer of a Hashtable. The second
 * round-trips a Graph through IOFunctions.Serialize and Deserialize, as a byte array and through a
 * stream, and compares the results by their Json.NET output. It then checks what the fields-only
 * and properties-only modes keep.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Teldavex;
using Teldavex.IO;
using Xunit;

namespace WooManager.Tests
{
    public class TeldavexTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Size { get; set; }
            public Item() { }
            public Item(string name, int size) { Name = name; Size = size; }
        }

        [Fact]
        public void ObjectsSortByOneComparerThenAnotherAndByAPropertyInBothOrders()
        {
            var props = TypeDescriptor.GetProperties(typeof(Item));
            // The null name checks where null sorts relative to strings; it ends up first.
            var items = new List<Item> { new Item("b", 2), new Item(null, 9), new Item("a", 3), new Item("b", 1) };
            var byName = new PropertyDescriptorComparer(props["Name"], false);
            var bySize = new PropertyDescriptorComparer(props["Size"], true);
            IGenericComparer both = byName.ThenBy(bySize);

            var sorted = items.ToArray();
            Array.Sort(sorted, both);
            // Names are ascending with null first. The two "b" items tie on name and fall back to
            // Size descending, so b/2 comes before b/1.
            Assert.Equal(new[] { "/9", "a/3", "b/2", "b/1" }, sorted.Select(i => i.Name + "/" + i.Size));
            Assert.True(both.Equals(new Item("b", 2), new Item("b", 2)));
            Assert.False(both.Equals(new Item("b", 2), new Item("b", 1)));
            // Equal items under the chained comparer must land on the same Hashtable key, so the
            // second assignment replaces the first and the single value left is 2.
            var table = new System.Collections.Hashtable((System.Collections.IEqualityComparer)both) { [new Item("b", 2)] = 1 };
            table[new Item("b", 2)] = 2;
            Assert.Equal(2, Assert.Single(table.Values.Cast<int>()));

            Array.Sort(sorted, new PropertyDescriptorComparer(props["Size"]));
            Assert.Equal(new[] { 9, 3, 2, 1 }, sorted.Select(i => i.Size));
            Array.Sort(sorted, new PropertyDescriptorComparer(props["Size"], false));
            Assert.Equal(new[] { 1, 2, 3, 9 }, sorted.Select(i => i.Size));
            Assert.True(new GenericComparer(typeof(string)).Compare("a", "b") < 0);
        }

        public enum Cor { Azul, Verde }

        public class Graph
        {
            public string Text;
            public int Number;
            public decimal Price { get; set; }
            public double Ratio { get; set; }
            public bool Flag { get; set; }
            public DateTime When { get; set; }
            public Cor Color { get; set; }
            public byte[] Bytes { get; set; }
            public List<string> Names { get; set; }
            public int[] Numbers { get; set; }
            public Graph Child { get; set; }
            public string Nothing { get; set; }
            public string ReadOnly => "x";
        }

        [Fact]
        public void AnObjectGraphMakesTheRoundTripAsBytesAndThroughAStream()
        {
            // Mixes a non-ASCII string, a negative int, decimal, double, enum, DateTime, byte and
            // int arrays, a list holding null, a nested Graph and a null property.
            var graph = new Graph
            {
                Text = "olá", Number = -7, Price = 10.5m, Ratio = 0.1, Flag = true, When = new DateTime(2020, 10, 17, 10, 0, 0, DateTimeKind.Local),
                Color = Cor.Verde, Bytes = new byte[] { 1, 2, 3 }, Names = new List<string> { "a", null }, Numbers = new[] { 4, 5 },
                Child = new Graph { Text = "filho", Names = new List<string>() },
            };

            var back = (Graph)IOFunctions.Deserialize(IOFunctions.Serialize(graph));
            // Graph has no equality of its own, so matching JSON is what shows that every public
            // field and property came back, nested Child included.
            Assert.Equal(Newtonsoft.Json.JsonConvert.SerializeObject(graph), Newtonsoft.Json.JsonConvert.SerializeObject(back));

            using (var stream = new MemoryStream())
            {
                IOFunctions.Serialize(graph, stream);
                // Rewinds so the reader starts at the first byte written.
                stream.Position = 0;
                back = (Graph)IOFunctions.Deserialize(new BinaryReader(stream));
            }
            Assert.Equal(Newtonsoft.Json.JsonConvert.SerializeObject(graph), Newtonsoft.Json.JsonConvert.SerializeObject(back));

            // FieldsOnly keeps the public fields Text and Number, while the properties come back
            // as defaults: Price 0 and Child null.
            var fields = (Graph)IOFunctions.Deserialize(IOFunctions.Serialize(graph, SimpleObjectFieldSerializationMode.FieldsOnly));
            Assert.Equal(("olá", -7, 0m, (Graph)null), (fields.Text, fields.Number, fields.Price, fields.Child));
            // PropertiesOnly does the reverse: Text and Number are lost and Price is kept. Child
            // is rebuilt with its Text dropped and Names kept as an empty list.
            var properties = (Graph)IOFunctions.Deserialize(IOFunctions.Serialize(graph, SimpleObjectFieldSerializationMode.PropertiesOnly));
            Assert.Equal(((string)null, 0, 10.5m, (string)null, 0), (properties.Text, properties.Number, properties.Price, properties.Child.Text, properties.Child.Names.Count));
        }
    }
}
