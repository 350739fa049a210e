/*
 * Round-trip tests for the JSON helpers, the two serialization helpers, and DES and minute-limited
 * encryption. They use a small Item class and a two-row table whose second row has no Name.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Privodex.Common.Encryption;
using Privodex.Common.Json;
using Xunit;

namespace Backend.Tests
{
    public class DataTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        private static DataTable MakeTable()
        {
            var dt = new DataTable("items");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Count", typeof(int));
            dt.Rows.Add("a", 1);
            // The missing Name is stored as DBNull, which tests how each JSON helper writes an
            // empty cell.
            dt.Rows.Add(null, 2);
            return dt;
        }

        [Fact]
        public void JsonHelperRoundTrips()
        {
            string json = JsonHelper.GetJson(new Item { Name = "名", Count = 3 });
            Item item = JsonHelper.ParseFromJson<Item>(json);
            Assert.Equal("名", item.Name);
            Assert.Equal(3, item.Count);
            // An empty string parses to null instead of throwing.
            Assert.Null(JsonHelper.ParseFromJson<Item>(""));
            // Objects that lack a property still deserialize, each into its own list item.
            Assert.Equal(2, JsonHelper.DeserializeJsonToList<Item>("[{\"Name\":\"x\"},{\"Count\":5}]").Count);
            Assert.Equal(4, JsonHelper.DeserializeAnonymousType("{\"a\":4}", new { a = 0 }).a);
            var ds = new DataSet();
            ds.Tables.Add(MakeTable());
            var tables = JsonHelper.TablesDataFromJSON(JsonHelper.GetJson(JsonHelper.DataSetToDic(ds)));
            Assert.Equal("a", tables["items"][0]["Name"]);
            // Numbers read back through the dictionary path come out as long, so 2 is compared as
            // 2L.
            Assert.Equal(2L, tables["items"][1]["Count"]);
            Assert.Equal(1L, JsonHelper.DataRowFromJSON("{\"Count\":1}")["Count"]);
        }

        [Fact]
        public void JsonTableHelperRoundTrips()
        {
            DataTable dt = MakeTable();
            var rows = JsonTableHelper.ToDataTable(JsonTableHelper.ToJson(dt));
            Assert.Equal("a", rows["0"]["Name"]);
            // JsonTableHelper writes every cell as a string, so Count 2 returns "2" and the
            // missing Name returns null.
            Assert.Equal("2", rows["1"]["Count"]);
            Assert.Null(rows["1"]["Name"]);
            Assert.Equal("{\"Name\":\"a\",\"Count\":\"1\"}", JsonTableHelper.ToJson(dt.Rows[0]));
            Assert.Equal("[1,2]", new[] { 1, 2 }.ToJson());
            // This number comes back boxed as int; a boxed long would not equal 3.
            Assert.Equal(3, ((Dictionary<string, object>)JsonTableHelper.TestJsonToObject("{\"b\":3}"))["b"]);
        }

        [Fact]
        public void BothSerializationHelpersRoundTrip()
        {
            string file = Path.GetTempFileName();
            // Both helpers write the same temporary file in turn. After the file is deleted, Load
            // in the Files helper throws FileNotFoundException instead of returning null.
            Privodex.Common.SerializationHelper.Save(new Item { Name = "one", Count = 1 }, file);
            Assert.Equal("one", ((Item)Privodex.Common.SerializationHelper.Load(typeof(Item), file)).Name);
            Privodex.Common.Files.SerializationHelper.Save(new Item { Name = "two", Count = 2 }, file);
            Assert.Equal(2, ((Item)Privodex.Common.Files.SerializationHelper.Load(typeof(Item), file)).Count);
            File.Delete(file);
            Assert.Throws<FileNotFoundException>(() => Privodex.Common.Files.SerializationHelper.Load(typeof(Item), file));
        }

        [Fact]
        public void LimitEncryptRoundTripsWithinTheMinute()
        {
            // DecryptByMinute is expected to recover the text when it runs within the same minute.
            string secret = LimitEncrypt.EncryptByMinute("口令 secret");
            Assert.NotEqual("口令 secret", secret);
            Assert.Equal("口令 secret", LimitEncrypt.DecryptByMinute(secret));
            Assert.Equal("pw", DESEncrypt.Decrypt(DESEncrypt.Encrypt("pw")));
            // The key text feeds the MD5 key derivation, so another key gives different
            // ciphertext.
            Assert.NotEqual(DESEncrypt.Encrypt("pw"), DESEncrypt.Encrypt("pw", "other"));
        }
    }
}
