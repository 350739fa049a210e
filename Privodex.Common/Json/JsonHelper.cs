/*
 * Wraps Newtonsoft.Json to turn objects into JSON text and back. It also flattens ADO.NET tables
 * into lists of column-name-to-value dictionaries, so they serialize as arrays of row objects.
 * DataTableToJSON chains DataTableToList into GetJson, and DataSetToDic reuses DataTableToList for
 * each table. TablesDataFromJSON and DataRowFromJSON read those shapes back through ParseFromJson
 * as dictionaries, not DataTables, and no method keeps state.
 */
using System;
using System.IO;
using System.Web.UI;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using Privodex.Common.SiteMgr;

namespace Privodex.Common.Json
{
    /// <summary>
    /// Json基本类，需要Newtonsoft.Json.dll程序集
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 将对象转换为Json格式, Convert an object to a Json string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetJson<T>(T obj) 
        {
            // T is passed on as object, so the output follows the runtime type, exactly as in the
            // overload below.
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 将对象转换为Json格式, Convert an object to a Json string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 将Json字符串解析为对象，Resolves a JSON string to an object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="szJson"></param>
        /// <returns></returns>
        public static T ParseFromJson<T>(string szJson) where T : class
        {
            // Null or empty text returns null before any reader is built; whitespace-only text
            // still goes to the serializer.
            if(string.IsNullOrEmpty(szJson))
                return null;

            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(szJson);

            JsonTextReader reader = new JsonTextReader(sr);

            // The as cast returns null instead of throwing when the result is not a T, and a JSON
            // literal null also yields null; the class constraint permits both.
            return serializer.Deserialize(reader, typeof (T)) as T;
        }

        /// <summary>
        /// 反序列化JSON到给定的匿名对象.
        /// </summary>
        /// <typeparam name="T">匿名对象类型</typeparam>
        /// <param name="json">json字符串</param>
        /// <param name="anonymousTypeObject">匿名对象</param>
        /// <returns>匿名对象</returns>        
        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // Only the sample's type matters: with new { Id = 0, Name = "" }, the text
            // {"Id":5,"Name":"a"} comes back as that anonymous type holding 5 and "a".
            return JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
        }

        /// <summary>
        /// 将JSON字符串反序列化为实体类
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            // There is no empty check here, unlike ParseFromJson: null json makes the StringReader
            // constructor throw ArgumentNullException.
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);

            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            List<T> list = o as List<T>;
            return list;
        }

       

        /// <summary>  
        /// 将DataTable转成 List
        /// </summary>  
        /// <param name="dt">表</param>  
        /// <returns>转换后的List对象</returns>  
        public static List<Dictionary<string, object>> DataTableToList(DataTable dt)
        {
            // Each row becomes one dictionary keyed by column name; a table with no rows yields an
            // empty list, which serializes as [].
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    // A row with Id=1 and Name="a" becomes {"Id":1,"Name":"a"}; cells keep their
                    // raw objects, so DBNull stays DBNull.Value.
                    result.Add(dc.ColumnName, dr[dc.ColumnName]);
                }
                list.Add(result);
            }
            return list;
        }
        /// <summary>
        ///  将DataSet转成 Dictionary
        /// </summary>
        /// <param name="ds">数据集</param>  
        /// <returns></returns>
        public static Dictionary<string, List<Dictionary<string, object>>> DataSetToDic(DataSet ds)
        {
            Dictionary<string, List<Dictionary<string, object>>> result = new Dictionary<string, List<Dictionary<string, object>>>();
            foreach (DataTable dt in ds.Tables)
            {
                // Keys are table names, so tables Users and Roles give
                // {"Users":[...],"Roles":[...]}; Add throws if two tables share a name.
                result.Add(dt.TableName, DataTableToList(dt));
            }
            return result;
        }

        /// <summary>
        /// 将DataTable序列化为Json字符串
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTableToJSON(DataTable dt)
        {
            return GetJson(DataTableToList(dt));
        }

        public static Dictionary<string, List<Dictionary<string, object>>> TablesDataFromJSON(string jsonText)
        {
            // Reads the shape DataSetToDic produces, table name to list of row dictionaries; null
            // or empty text returns null.
            return ParseFromJson<Dictionary<string, List<Dictionary<string, object>>>>(jsonText);
        }

        public static Dictionary<string,object> DataRowFromJSON(string jsonText)
        {
            // Expects a single row object such as {"Id":1,"Name":"a"}; an array like
            // DataTableToJSON writes does not fit this type.
            return ParseFromJson<Dictionary<string, object>>(jsonText);
        }
    }
}
