/*
 * Serializes and parses JSON with JavaScriptSerializer, offering ToJson as an extension on any
 * object plus DataTable and DataRow converters. The converters copy cells into string-keyed
 * dictionaries, each value as text or null, then pass them to the extension ToJson. Every method
 * builds its own serializer, so calls share nothing.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Privodex.Common.Json
{
    public static class JsonTableHelper
    {
        /// <summary>
        /// 对象转JSON
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>JSON格式的字符串</returns>
        public static string ToJson(this object obj)
        {
            
            var jss = new JavaScriptSerializer();
            // Default RecursionLimit and MaxJsonLength apply; exceeding either makes Serialize
            // throw.
            return jss.Serialize(obj);
        }

        /// <summary> 
        /// 对象转JSON 
        /// </summary> 
        /// <param name="obj">对象</param> 
        /// <returns>JSON格式的字符串</returns> 
        public static string ToJson(this object obj, int recursionDepth)
        {
            // recursionDepth caps how deeply nested the object graph may be before Serialize
            // throws.
            var jss = new JavaScriptSerializer { RecursionLimit = recursionDepth };
            return jss.Serialize(obj);
        }

        /// <summary> 
        /// 将Json解析 
        /// </summary> 
        /// <param name="jsonStr"></param> 
        /// <returns></returns> 
        public static Dictionary<string, Dictionary<string, object>> ToDataTable(string jsonStr)
        {
            var jss = new JavaScriptSerializer();
            // Expects an object whose values are all objects, such as {"0":{"Id":"1"}} from
            // ToJson(DataTable); the result stays nested dictionaries.
            return jss.Deserialize<Dictionary<string, Dictionary<string, object>>>(jsonStr);
        }
        public static object TestJsonToObject(string jsonStr)
        {
            var jss = new JavaScriptSerializer();
            // Objects come back as Dictionary<string, object>, arrays as object[], other values as
            // primitives.
            return jss.Deserialize<object>(jsonStr);
        }
        /// <summary>
        /// 将DataTable转换为Json格式
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>Json字符串</returns>
        public static string ToJson(System.Data.DataTable dt)
        {
            //序列化DataTable
            Dictionary<string, object> tableRows = new Dictionary<string, object>();
            // Rows are keyed by position as text, so two rows give {"0":{...},"1":{...}}, an
            // object, not an array. This is no extension: dt.ToJson() binds to ToJson(this
            // object), so call JsonTableHelper.ToJson(dt).
            int i = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                Dictionary<string, object> dictRow = new Dictionary<string, object>();
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    // DBNull becomes null and any other value its ToString text in the current
                    // culture, so numbers and dates are written as strings.
                    dictRow.Add(col.ColumnName, dr[col] is DBNull ? null : dr[col].ToString());
                }
                tableRows.Add(i.ToString(), dictRow);
                i++;
            }
            return tableRows.ToJson();
        }
        /// <summary>
        ///  将DataRow转换为Json格式
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>Json字符串</returns>
        public static string ToJson(System.Data.DataRow dr)
        {
            //序列化DataRow
            Dictionary<string, object> tableRows = new Dictionary<string, object>();
            // Keys are column names when the row has a table, otherwise positional "0", "1", ...
            // taken from ItemArray.
            if (dr.Table != null)
            {
                //来自table转出
                foreach (System.Data.DataColumn col in dr.Table.Columns)
                {
                    tableRows.Add(col.ColumnName, dr[col] is DBNull ? null : dr[col].ToString());
                }
            }
            else
            {
                for (int i = 0; i < dr.ItemArray.Length; i++)
                {
                    tableRows.Add(i.ToString(), dr.ItemArray[i] is DBNull ? null : dr.ItemArray[i].ToString());
                }
            }
            return tableRows.ToJson();
        }
    }
}
