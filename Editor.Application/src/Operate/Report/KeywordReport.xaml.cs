/*
 * Shows three keyword ranking lists for one report database, ordered by clicks, impressions and
 * cost, in ListViewClick, ListViewImpression and ListViewCost. LoadDataSource calls the three
 * LoadDataSource_ methods. Each one builds a SQL string for the date range and device type, turns
 * every row into a KeywordReportModel through RdrToModel, and passes the list to the matching
 * SetDataSource_ method. The ClearDataSource_ methods empty a list and put back its hint tooltip.
 * All list changes go through InvokeHelper.InvokeOnCheck on tabControl, and the load, set and
 * clear methods catch and log errors with LogHelper.Print.Error instead of throwing them.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Common.Report;
using Editor.Domain.CommEnum;
using Editor.Domain.Config;
using Pro.Common;
using DbConnection = System.Data.Common.DbConnection;
using Editor.BLL.Factory;

namespace Editor.Application.Operate.Report
{
    /// <summary>
    /// KeywordReport.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordReport : UserControl
    {
        /// <summary>
        /// The constructor clears all three lists, so the control starts with empty lists that show
        /// their hint tooltips.
        /// </summary>
        public KeywordReport()
        {
            // InitializeComponent has to run first, because it creates tabControl and the
            // ListViews that InitData touches.
            InitializeComponent();

            InitData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            try
            {
                // ClearDataSource catches its own errors, so this outer catch only logs what
                // escapes the call itself.
                ClearDataSource();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                // The three clears are independent, so their order does not matter; each one also
                // catches its own errors, so a failure in one does not stop the others.
                ClearDataSource_Click();
                ClearDataSource_Cost();
                ClearDataSource_Impression();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }


        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="aReportKey"></param>
        /// <param name="aStartDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aReportDeviceType"></param>
        public void LoadDataSource(
            DBKey aReportKey,
            DateTime aStartDate,
            DateTime aEndDate,
            EDeviceType aReportDeviceType)
        {
            // All three lists get the same report key, date range and device type, so after a full
            // load they describe the same slice of data.
            try
            {
                #region 加载Cost数据

                // Each loader has its own try/catch, so a failing query for one list is logged and
                // the later loaders still run.
                this.LoadDataSource_Cost(aReportKey, aStartDate, aEndDate, aReportDeviceType);

                #endregion

                #region 加载Impression数据

                this.LoadDataSource_Impression(aReportKey, aStartDate, aEndDate, aReportDeviceType);

                #endregion

                #region 加载Click数据

                this.LoadDataSource_Click(aReportKey, aStartDate, aEndDate, aReportDeviceType);

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }


        #region 点击率 Click

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aData"></param>
        public void SetDataSource_Click(List<KeywordReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    ClearDataSource_Click();
                }
                // Only the binding and tooltip are set here; the rows were built earlier by
                // LoadDataSource_Click or come from an outside caller.
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    // The list is bound as it is. List<T> raises no change notifications, so rows
                    // added to aData later will not show until ItemsSource is set again.
                    this.ListViewClick.ItemsSource = aData;
                    this.ListViewClick.ToolTip = null;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Click()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    this.ListViewClick.ItemsSource = null;
                    // The hint tooltip is meant for an empty list; the SetDataSource_ method for
                    // this list sets ToolTip back to null.
                    this.ListViewClick.ToolTip = "单击此处显示关键词点击率图表";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="aReportKey"></param>
        /// <param name="aStartDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aReportDeviceType"></param>
        public void LoadDataSource_Click(
            DBKey aReportKey,
            DateTime aStartDate,
            DateTime aEndDate,
            EDeviceType aReportDeviceType)
        {
            // When GlobalConfig.是否试用客户端 is true the method returns at once and leaves the Click
            // list as it was.
            if (GlobalConfig.是否试用客户端)
            {
                return;
            }
            try
            {
                List<KeywordReportModel> data = new List<KeywordReportModel>();
                // The connection is picked by aReportKey, so every list reads from the report
                // database chosen by the caller.
                DbConnection dBCon = DalFactory.DBManager.DBConn.GetConn(aReportKey);

                string commandSql = "";
                // Only All, PC and Mobile build a query; for any other device type commandSql
                // keeps its initial value.
                if (aReportDeviceType == EDeviceType.All)
                {
                    // The All query reads editor_keyword directly, keeps only rows with click>0,
                    // sorts by click descending and keeps at most
                    // EditorConfig.AccountReport_KeywordCount rows. Nothing is summed, so a
                    // keyword that appears on several dates can show up once per date. The dates
                    // go into the SQL as bare eight-digit literals.
                    commandSql = " select "
                                    + " click,"
                                    + "impression,"
                                    + "plan_name,"
                                    + "group_name,"
                                    + "kw as word,"
                                    + "cost "
                                    + " from editor_keyword "
                                    + " where date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and click>0 "
                                    + " order by click desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                else if (aReportDeviceType == EDeviceType.PC || aReportDeviceType == EDeviceType.Mobile)
                {
                    // For PC or Mobile, the inner subquery collects the distinct
                    // date/plan/group/adgroup/keyword keys in editor_keyword_pc_mobile for that
                    // device, using the enum's integer value. Joining on those distinct keys keeps
                    // each editor_keyword row to at most one match. Plan and group names come back
                    // as empty strings so that RdrToModel can read the same columns. Unlike the
                    // All query, there is no click>0 filter.
                    commandSql = " select "
                                    + " A.click,"
                                    + " A.impression,"
                                    + " '' as plan_name,"
                                    + " '' as group_name,"
                                    + " A.keyword as word,"
                                    + " A.cost "
                                    + " from editor_keyword A "
                                    + " inner join ("
                                    + " select "
                                    + " distinct date,plan_id,group_id,adgroup_id,keywordid "
                                    + " from editor_keyword_pc_mobile"
                                    + " where date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and device=" + ((int)aReportDeviceType)
                                    + " ) B on B.date=A.date and A.plan_id=B.plan_id and A.group_id=B.group_id and A.adgroup_id=B.adgroup_id and A.keywordid=B.keywordid"
                                    + " order by A.click desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                #region

                // The using block disposes the reader. A row that RdrToModel fails to convert
                // returns null and is skipped, so one bad row does not throw away the rest of the
                // list.
                using (var dr = DalFactory.EditorReport.KeywordRpt.GetCustomCommand(dBCon, commandSql).ExecuteReader())
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            var item = RdrToModel(dr);
                            if (item != null)
                            {
                                data.Add(item);
                            }
                        }
                    }
                }

                #endregion

                // The list can be empty here, for example when no keyword had clicks in the range;
                // SetDataSource_Click then calls ClearDataSource_Click before binding.
                SetDataSource_Click(data);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Shared by all three loaders. It relies on every query returning the columns click,
        /// impression, plan_name, group_name, word and cost, and it works out Ctr and Cpc from
        /// those values.
        /// </summary>
        private static KeywordReportModel RdrToModel(System.Data.Common.DbDataReader aReader)
        {
            try
            {
                KeywordReportModel model = new KeywordReportModel();
                model.Click = aReader["click"].ToLong();
                model.Impression = aReader["impression"].ToLong();
                model.PlanName = aReader["plan_name"].ToString();
                model.GroupName = aReader["group_name"].ToString();
                model.Word = aReader["word"].ToString();
                model.Cost = aReader["cost"].ToDouble();
                // Cost is rounded to two decimals by formatting and parsing it again, for example
                // 10.456 becomes "10.46" and then 10.46.
                model.Cost = model.Cost.ToString("f02").ToDouble();
                // The zero check keeps the CTR division from running with a zero impression count,
                // which would give Infinity or NaN as a double.
                if (model.Click == 0 || model.Impression == 0)
                {
                    model.Ctr = 0;
                }
                else
                {
                    // CTR is a percentage rounded to one decimal, for example 3 clicks and 40
                    // impressions give 3/40*100 = 7.5.
                    var d = (double)(model.Click) / model.Impression * 100;
                    model.Ctr = d.ToString("f01").ToDouble();
                }
                // Checking Cost as well as Click means that a keyword that was clicked but cost
                // nothing gets Cpc 0 without doing the division.
                if (model.Click == 0 || model.Cost == 0)
                {
                    model.Cpc = 0;
                }
                else
                {
                    // CPC uses the already rounded cost, for example 10.46 over 3 clicks gives
                    // 3.4866…, which formats as "3.5" and becomes 3.5.
                    var d = model.Cost / model.Click;
                    model.Cpc = d.ToString("f01").ToDouble();
                }
                return model;
            }
            catch (Exception ex)
            {
                // Returning null instead of throwing lets each caller's reader loop skip this row
                // and go on.
                LogHelper.Print.Error(ex);
                return null;
            }
        }



        #endregion



        #region 展现 Impression

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aData"></param>
        public void SetDataSource_Impression(List<KeywordReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    ClearDataSource_Impression();
                }
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    // Same binding as in SetDataSource_Click; only the ListView differs.
                    this.ListViewImpression.ItemsSource = aData;
                    this.ListViewImpression.ToolTip = null;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Impression()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    this.ListViewImpression.ItemsSource = null;
                    // This hint is removed again when SetDataSource_Impression binds a list.
                    this.ListViewImpression.ToolTip = "单击此处显示关键词展示显示图表";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="aReportKey"></param>
        /// <param name="aStartDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aReportDeviceType"></param>
        internal void LoadDataSource_Impression(
            DBKey aReportKey,
            DateTime aStartDate,
            DateTime aEndDate,
            EDeviceType aReportDeviceType)
        {
            // When GlobalConfig.是否试用客户端 is true, the Impression list is left unchanged.
            if (GlobalConfig.是否试用客户端)
            {
                return;
            }
            try
            {
                List<KeywordReportModel> data = new List<KeywordReportModel>();
                DbConnection dBCon = DalFactory.DBManager.DBConn.GetConn(aReportKey);

                string commandSql = "";
                if (aReportDeviceType == EDeviceType.All)
                {
                    // Same columns as the Click All query, but it keeps only rows with
                    // impression>0 and ranks them by impression descending.
                    commandSql = " select "
                                    + " click,"
                                    + "impression,"
                                    + "plan_name,"
                                    + "group_name,"
                                    + "kw as word,"
                                    + "cost "
                                    + " from editor_keyword "
                                    + " where date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and impression>0 "
                                    + " order by impression desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                else if (aReportDeviceType == EDeviceType.PC || aReportDeviceType == EDeviceType.Mobile)
                {
                    // This device query joins editor_keyword_pc_mobile directly and groups by the
                    // full key instead of using a distinct subquery. When the device table holds
                    // several rows for the same key, the grouping folds the repeats back into one
                    // row per editor_keyword entry. The date filter is on A.date, and the device
                    // filter is on B.device.
                    commandSql = " select "
                                                        + " A.click,"
                                                        + " A.impression,"
                                                        + " '' as plan_name,"
                                                        + " '' as group_name,"
                                                        + " A.keyword as word,"
                                                        + " A.cost "
                                                        + " from editor_keyword A"
                                    + " inner join editor_keyword_pc_mobile B on B.date=A.date and A.plan_id=B.plan_id and A.group_id=B.group_id and A.adgroup_id=B.adgroup_id and A.keywordid=B.keywordid"
                                    + " where A.date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and A.date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and B.device=" + ((int)aReportDeviceType)
                                    + " group by A.date,A.plan_id,A.group_id,A.adgroup_id,A.keywordid"
                                    + " order by A.impression desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                #region

                // The reader loop matches the Click loader: null rows from RdrToModel are dropped
                // and the rest keep the query's order.
                using (var dr = DalFactory.EditorReport.KeywordRpt.GetCustomCommand(dBCon, commandSql).ExecuteReader())
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            var item = RdrToModel(dr);
                            if (item != null)
                            {
                                data.Add(item);
                            }
                        }
                    }
                }

                #endregion

                // The list is already in impression order because of the ORDER BY, so no sorting
                // happens on the client.
                SetDataSource_Impression(data);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        #endregion

        #region 消费 Cost

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aData"></param>
        public void SetDataSource_Cost(List<KeywordReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    ClearDataSource_Cost();
                }
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    // Same binding as in SetDataSource_Click, applied to ListViewCost.
                    this.ListViewCost.ItemsSource = aData;
                    this.ListViewCost.ToolTip = null;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource_Cost()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this.tabControl, () =>
                {
                    this.ListViewCost.ItemsSource = null;
                    // This hint is removed again when SetDataSource_Cost binds a list.
                    this.ListViewCost.ToolTip = "单击此处显示关键词消费图表";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="aReportKey"></param>
        /// <param name="aStartDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aReportDeviceType"></param>
        internal void LoadDataSource_Cost(
            DBKey aReportKey,
            DateTime aStartDate,
            DateTime aEndDate,
            EDeviceType aReportDeviceType)
        {
            if (!GlobalConfig.是否试用客户端)
            {
                return;
            }
            try
            {
                List<KeywordReportModel> data = new List<KeywordReportModel>();
                // The connection comes from the same DBConn lookup as in the other loaders, keyed
                // by aReportKey.
                DbConnection dBCon = DalFactory.DBManager.DBConn.GetConn(aReportKey);

                string commandSql = "";
                if (aReportDeviceType == EDeviceType.All)
                {
                    // Rows with zero cost are left out, and the rest are ranked by cost descending
                    // and capped at EditorConfig.AccountReport_KeywordCount.
                    commandSql = " select "
                                    + " click,"
                                    + "impression,"
                                    + "plan_name,"
                                    + "group_name,"
                                    + "kw as word,"
                                    + "cost "
                                    + " from editor_keyword "
                                    + " where date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and cost>0 "
                                    + " order by cost desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                else if (aReportDeviceType == EDeviceType.PC || aReportDeviceType == EDeviceType.Mobile)
                {
                    // This has the same join-and-group shape as the Impression device query, but
                    // it is ordered by A.cost. There is no cost>0 filter here, so keywords with
                    // zero cost can fill the rows left over under the limit.
                    commandSql = " select "
                                    + " A.click,"
                                    + " A.impression,"
                                    + " '' as plan_name,"
                                    + " '' as group_name,"
                                    + " A.keyword as word,"
                                    + " A.cost "
                                    + " from editor_keyword A "
                                    + " inner join editor_keyword_pc_mobile B on B.date=A.date and A.plan_id=B.plan_id and A.group_id=B.group_id and A.adgroup_id=B.adgroup_id and A.keywordid=B.keywordid"
                                    + " where A.date>=" + GetDateTimeBeginStr(aStartDate)
                                    + " and A.date<=" + GetDateTimeEndStr(aEndDate)
                                    + " and B.device=" + ((int)aReportDeviceType)
                                    + " group by A.date,A.plan_id,A.group_id,A.adgroup_id,A.keywordid"
                                    + " order by A.cost desc limit " + EditorConfig.AccountReport_KeywordCount;
                }
                #region

                // Each row goes through the shared RdrToModel, so cost here is rounded to two
                // decimals just as it is in the other two lists.
                using (var dr = DalFactory.EditorReport.KeywordRpt.GetCustomCommand(dBCon, commandSql).ExecuteReader())
                {
                    if (dr != null)
                    {
                        while (dr.Read())
                        {
                            var item = RdrToModel(dr);
                            if (item != null)
                            {
                                data.Add(item);
                            }
                        }
                    }
                }

                #endregion

                // SetDataSource_Cost clears the list before binding when the query returned no
                // rows.
                SetDataSource_Cost(data);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        #endregion


        /// <summary>
        /// Gives eight digits in year, month, day order. Compared as numbers, these sort in date
        /// order, which the date&gt;= comparison relies on.
        /// </summary>
        public static string GetDateTimeBeginStr(DateTime aValue)
        {
            return aValue.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Gives the same eight-digit form as the begin value. Because the query uses date&lt;=,
        /// rows dated on the end day are included.
        /// </summary>
        public static string GetDateTimeEndStr(DateTime aValue)
        {
            return aValue.ToString("yyyyMMdd");
        }
    }
}
