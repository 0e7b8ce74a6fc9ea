/*
 * Runs ad hoc SQL Server queries for chart data and turns the rows into DataPoint lists or time
 * strings. Most methods first load a stored Data_Query by id, then the DataOrigin it points at,
 * build a connection string from that origin's host, port, database and credentials, and wrap the
 * stored query text as a derived table before filtering it. Column names for the X and Y axes pass
 * through QuoteIdentifier, while turbine ids and time bounds travel as parameters.
 * GetParamDistributionData instead uses the SiteData connection string from configuration and a
 * fixed table.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using WindApi.DAL;
using WindApi.Models;
using WindApi.Models.LGMS.BenTeLi;
using WindApi.Point;
namespace WindApi.Helper
{
    public class SqlHelper
    {
        /// <summary>
        /// 数据库读取特定风机块数据
        /// </summary>
        /// <param name="queryId">查询id</param>
        /// <param name="x_param">指定X轴参数名称</param>
        /// <param name="y_param">指定Y轴参数名称</param>
        /// <param name="turbineId">具体块号</param>
        /// <returns>特定block块X轴数据</returns>
        public List<DataPoint> GetTurbData(int queryId,string x_param,string y_param,string turbineId)
        {
            List<DataPoint> resultData = new List<DataPoint>();
            DataQuery_DAL dalDQ = new DataQuery_DAL();
            // GetDataQueryEntity returns null for an unknown id, and the next line then throws
            // NullReferenceException when reading DataOriginId; an unknown origin fails the same
            // way while the connection string is built.
            Data_Query dataQueryEntity = dalDQ.GetDataQueryEntity(queryId);
            DataOrigin_DAL dalDO = new DataOrigin_DAL();
            DataOrigin dataOriginEntity = dalDO.GetDataOrigin(dataQueryEntity.DataOriginId);
            // Host and port are joined by a comma, the SQL Server form for a TCP port, so host
            // dbhost with port 1433 gives data source=dbhost,1433; all five origin fields are
            // inserted as stored.
            string connectionString = $"data source={dataOriginEntity.HostAddress+","+ dataOriginEntity.Port};initial catalog={dataOriginEntity.DataBaseName};persist security info=True;user id={dataOriginEntity.UserName};password={dataOriginEntity.Password}";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // The stored statement becomes derived table A, so it must be a complete SELECT
                // exposing NodeID and both requested columns; the turbine filter applies outside
                // it, and the select order puts X first and Y second for the loop below.
                string sqlString = "SELECT " + QuoteIdentifier(x_param) + "," + QuoteIdentifier(y_param) + " FROM (" + dataQueryEntity.QueryStatements + ") AS  A  WHERE NodeID=@turbineId";
                using (SqlCommand command = new SqlCommand(sqlString,connection))
                {
                    // A null turbineId is sent as DBNull, and NodeID=NULL matches no row under
                    // default settings, so the list then comes back empty.
                    command.Parameters.AddWithValue("@turbineId", (object)turbineId ?? DBNull.Value);
                    using (SqlDataAdapter da= new SqlDataAdapter())
                    {
                        // The connection stays open only for Fill; the rows are converted
                        // afterwards from the in-memory DataSet.
                        connection.Open();
                        DataSet ds = new DataSet();
                        da.SelectCommand = command;
                        // Fill writes the result into a DataTable named table, which the loop
                        // reads back by that name.
                        da.Fill(ds, "table");
                        connection.Close();
                        foreach (DataRow dr in ds.Tables["table"].Rows)
                        {
                            DataPoint dp = new DataPoint()
                            {
                                X_Data = Convert.ToDouble(dr.ItemArray[0]),
                                Y_Data = Convert.ToDouble(dr.ItemArray[1])
                            };
                            resultData.Add(dp);
                        }
                    }
                }
            }
            return resultData;
        }
        /// <summary>
        /// 查询数据初始时间
        /// </summary>
        /// <param name="queryId">数据库查询语句ID</param>
        /// <returns>表数据初始时间string格式list</returns>
        public List<string> GetDataTime(int queryId)
        {
            List<string> timeList = new List<string>();
            DataQuery_DAL dalDQ = new DataQuery_DAL();
            Data_Query dataQueryEntity = dalDQ.GetDataQueryEntity(queryId);
            DataOrigin_DAL dalDO = new DataOrigin_DAL();
            DataOrigin dataOriginEntity = dalDO.GetDataOrigin(dataQueryEntity.DataOriginId);
            string connectionString = $"data source={dataOriginEntity.HostAddress + "," + dataOriginEntity.Port};initial catalog={dataOriginEntity.DataBaseName};persist security info=True;user id={dataOriginEntity.UserName};password={dataOriginEntity.Password}";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // An aggregate with no GROUP BY always yields one row, so the list holds exactly
                // two strings, earliest then latest; with no source rows both are DBNull and
                // become empty strings. The stored query must expose TStampOfMidPoint.
                string sqlString = " SELECT MIN(A.TStampOfMidPoint),MAX(A.TStampOfMidPoint) FROM (" + dataQueryEntity.QueryStatements + ") AS A";
                using (SqlCommand command = new SqlCommand(sqlString, connection))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        connection.Open();
                        DataSet ds = new DataSet();
                        da.SelectCommand = command;
                        da.Fill(ds, "table");
                        connection.Close();
                        foreach (DataRow dr in ds.Tables["table"].Rows)
                        {
                            // ToString formats the dates with the current culture, so anything
                            // parsing these strings depends on the server's culture.
                            timeList.Add(dr.ItemArray[0].ToString());
                            timeList.Add(dr.ItemArray[1].ToString());
                        }
                    }
                }
            }
            return timeList;
        }
        /// <summary>
        /// 选择日期后获取对应块数据
        /// </summary>
        /// <param name="queryId">查询id</param>
        /// <param name="x_param">指定X轴参数名称</param>
        /// <param name="y_param">指定Y轴参数名称</param>
        /// <param name="time">选择输入日期</param>
        /// <param name="turbineId">查询块号</param>
        /// <returns>日期块查询结果(List<%%.DataPoint>格式)</returns>
        public List<DataPoint> GetMultiTimeData(int queryId,string x_param,string y_param,string time,string turbineId)
        {
            // Example: a time on the 1st of a month gives the whole month, from its first instant
            // up to, not including, midnight on the 1st of the next.
            DateTime startTime = Convert.ToDateTime(time);
            // AddMonths clamps the day, so a start of 31 January gives an end of 28 or 29 February
            // and the window then covers less than a month. An unparseable time throws
            // FormatException.
            DateTime endTime = Convert.ToDateTime(time).AddMonths(1);
            List<DataPoint> resultData = new List<DataPoint>();
            DataQuery_DAL dalDQ = new DataQuery_DAL();
            Data_Query dataQueryEntity = dalDQ.GetDataQueryEntity(queryId);
            DataOrigin_DAL dalDO = new DataOrigin_DAL();
            DataOrigin dataOriginEntity = dalDO.GetDataOrigin(dataQueryEntity.DataOriginId);
            string connectionString = $"data source={dataOriginEntity.HostAddress + "," + dataOriginEntity.Port};initial catalog={dataOriginEntity.DataBaseName};persist security info=True;user id={dataOriginEntity.UserName};password={dataOriginEntity.Password}";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // The stored statement is followed directly by AND clauses, so it must end in a
                // WHERE condition they can extend; the same time and turbine filter is repeated in
                // the outer WHERE. Start is inclusive and end exclusive, and each named parameter
                // is bound once however often it appears.
                string sqlString = "SELECT " + QuoteIdentifier(x_param) + "," + QuoteIdentifier(y_param) + " FROM (" + dataQueryEntity.QueryStatements + " AND  TStampOfMidPoint>=@startTime AND TStampOfMidPoint<@endTime and NodeID=@turbineId) AS  A  WHERE TStampOfMidPoint>=@startTime AND TStampOfMidPoint<@endTime AND NodeID=@turbineId";
                using (SqlCommand command = new SqlCommand(sqlString, connection))
                {
                    command.Parameters.AddWithValue("@startTime", startTime);
                    command.Parameters.AddWithValue("@endTime", endTime);
                    command.Parameters.AddWithValue("@turbineId", (object)turbineId ?? DBNull.Value);
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        connection.Open();
                        DataSet ds = new DataSet();
                        da.SelectCommand = command;
                        da.Fill(ds, "table");
                        connection.Close();
                        foreach (DataRow dr in ds.Tables["table"].Rows)
                        {
                            DataPoint dp = new DataPoint()
                            {
                                X_Data = Convert.ToDouble(dr.ItemArray[0]),
                                Y_Data = Convert.ToDouble(dr.ItemArray[1])
                            };
                            resultData.Add(dp);
                        }
                    }
                }
            }
            return resultData;
        }

        /// <summary>
        /// SCM测试过程中时间参数
        /// </summary>
        /// <param name="queryId">查询id</param>
        /// <param name="x_param">指定X轴参数名称</param>
        /// <param name="y_param">指定Y轴参数名称</param>
        /// <param name="time">选择输入日期</param>
        /// <param name="turbineId">查询块号</param>
        /// <returns>日期块查询结果(List<%%.DataPoint>格式)</returns>
        public List<DataPoint> GetScmData(int queryId, string x_param, string y_param, string time, string turbineId)
        {
            DateTime startTime = Convert.ToDateTime(time);
            // Same month window, with the same day clamping, as GetMultiTimeData.
            DateTime endTime = Convert.ToDateTime(time).AddMonths(1);
            List<DataPoint> resultData = new List<DataPoint>();
            DataQuery_DAL dalDQ = new DataQuery_DAL();
            Data_Query dataQueryEntity = dalDQ.GetDataQueryEntity(queryId);
            DataOrigin_DAL dalDO = new DataOrigin_DAL();
            DataOrigin dataOriginEntity = dalDO.GetDataOrigin(dataQueryEntity.DataOriginId);
            string connectionString = $"data source={dataOriginEntity.HostAddress + "," + dataOriginEntity.Port};initial catalog={dataOriginEntity.DataBaseName};persist security info=True;user id={dataOriginEntity.UserName};password={dataOriginEntity.Password}";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // Unlike GetMultiTimeData, the stored statement is used untouched and needs no
                // trailing WHERE; filtering by time and NodeID happens only on derived table A.
                string sqlString = "SELECT " + QuoteIdentifier(x_param) + "," + QuoteIdentifier(y_param) + " FROM (" + dataQueryEntity.QueryStatements + ") AS  A  WHERE TStampOfMidPoint>=@startTime AND TStampOfMidPoint<@endTime AND NodeID=@turbineId";
                using (SqlCommand command = new SqlCommand(sqlString, connection))
                {
                    command.Parameters.AddWithValue("@startTime", startTime);
                    command.Parameters.AddWithValue("@endTime", endTime);
                    // As in the other methods, a null turbineId matches no NodeID.
                    command.Parameters.AddWithValue("@turbineId", (object)turbineId ?? DBNull.Value);
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        connection.Open();
                        DataSet ds = new DataSet();
                        da.SelectCommand = command;
                        da.Fill(ds, "table");
                        connection.Close();
                        foreach (DataRow dr in ds.Tables["table"].Rows)
                        {
                            DataPoint dp = new DataPoint()
                            {
                                X_Data = Convert.ToDouble(dr.ItemArray[0]),
                                Y_Data = Convert.ToDouble(dr.ItemArray[1])
                            };
                            resultData.Add(dp);
                        }
                    }
                }
            }
            return resultData;
        }
        /// <summary>
        /// 参数分布曲线
        /// </summary>
        public List<DataPoint> GetParamDistributionData(DateTime startTime,DateTime endTime,string field,int turbineId)
        {
            // Only the field name goes through QuoteIdentifier; turbineId is an int, so its text
            // goes into the SQL directly, while the time bounds are parameters.
            string quotedField = QuoteIdentifier(field);
            // Groups by timestamp so each time appears once, using MIN for each column, and reads
            // the rows back through a temp table. Both ends of the time window are inclusive.
            string queryString = "SELECT  MIN(NodeID) AS NodeID,MIN(TStampOfMidPoint) AS TStampOfMidPoint,MIN("+quotedField+") AS "+ quotedField + " INTO[#ttfisher_TurbData] FROM [SiteData].[dbo].[t_TurbDataGeneric]  WHERE NodeID =" + turbineId.ToString()+ " AND(TStampOfMidPoint is not null) AND TStampOfMidPoint>=@startTime AND TStampOfMidPoint<=@endTime"+
                                "  GROUP BY TStampOfMidPoint; SELECT * FROM [#ttfisher_TurbData]";
            // Receives one point per distinct timestamp in the window.
            List<DataPoint> resultData = new List<DataPoint>();
      
            // Reads the SiteData database of the SiteData connection string in Web.config.
            using (SqlConnection connection=new SqlConnection(ConfigurationManager.ConnectionStrings["SiteData"].ConnectionString))
            {
                using (SqlCommand command=new SqlCommand(queryString,connection))
                {
                    command.Parameters.AddWithValue("@startTime", startTime);
                    command.Parameters.AddWithValue("@endTime", endTime);
                    using (SqlDataAdapter adapter=new SqlDataAdapter())
                    {
                        // The #-prefixed temp table belongs to this connection's session, so
                        // separate calls each get their own. SELECT INTO returns no result set,
                        // which leaves the final SELECT * as the rows Fill stores under table.
                        connection.Open();
                        DataSet dataSet = new DataSet();
                        adapter.SelectCommand = command;
                        adapter.Fill(dataSet, "table");
                        connection.Close();
                        foreach (DataRow dr in dataSet.Tables["table"].Rows)
                        {
                            // Column 2 is the MIN of the field, after NodeID and TStampOfMidPoint.
                            // A DBNull value prints as an empty string and becomes NaN; any other
                            // value is parsed with Double.Parse under the current culture. Only
                            // X_Data is set.
                            DataPoint dataPoint = new DataPoint()
                            {
                                X_Data = Double.Parse(dr.ItemArray[2].ToString()=="" ? "NaN" : dr.ItemArray[2].ToString())
                            };
                            resultData.Add(dataPoint);
                        }
                    }
                }
            }
            return resultData;
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in brackets and doubles each closing bracket inside it, so a]b
            // becomes [a]]b]; null becomes [], an empty identifier.
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
