/*
 * Wires an account report view's date and device combo boxes and refresh button, then fills its
 * six report panels from background work items. A selection change calls LoadReportData, which
 * reads both combo boxes, turns the date choice into a start and end date, and compares them with
 * the last query kept in the LastDBKey, LastStartDate and LastEndDate fields. When the query
 * changed, or a reload is forced, those fields are updated and each panel loads on the thread
 * pool. The worker methods read the same fields. ToClear resets the dates so that the next load is
 * not skipped.
 */
using System;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;


using Pro.Common;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;

namespace Editor.Application.Operate.Report
{
    public class AccountReportHelper
    {
        /// <summary>
        /// The view whose combo boxes and report panels are driven here; it is also the lock object
        /// shared by LoadReportData and ToClear.
        /// </summary>
        private AccountReport MyControl;
        /// <summary>
        /// Key of the last query sent to the panels. This one instance is handed to every panel
        /// loader, and only its Key is rewritten on each load.
        /// </summary>
        private DBKey LastDBKey;
        /// <summary>
        /// Start and end of the last query. Both begin as the current time, so a seven-day query
        /// never matches them on the first load.
        /// </summary>
        private DateTime LastStartDate;
        private DateTime LastEndDate;

        public AccountReportHelper(AccountReport aControl)
        {
            LastDBKey = new Domain.Common.DBKey() {  DBType =  Domain.CommEnum.EDBType.EditorReport};
            LastStartDate = DateTime.Now;
            LastEndDate = DateTime.Now;

            MyControl = aControl;
            // Must run after MyControl is assigned, because InitialControl reads the control's
            // combo boxes.
            InitialControl();
        }

        private void InitialControl()
        {
          
                if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(MyControl) == true)
                {
                    
                }
                else
                {
                    try
                    {
                        MyControl.ComboBox_ReportDate.SelectedValuePath = @"Value";
                        MyControl.ComboBox_ReportDate.DisplayMemberPath = @"Text";
                        MyControl.ComboBox_ReportDate.ItemsSource = CommonDataSource.AccountReportDateSource;
                        // The default index is set before the SelectionChanged handler is
                        // attached, so this initial selection does not start a report load.
                        MyControl.ComboBox_ReportDate.SelectedIndex = 0;


                        MyControl.ComboBox_ReportDate.SelectionChanged += ComboBox_ReportDate_SelectionChanged;

                        MyControl.ComboBox_ReportDevice.SelectedValuePath = @"Value";
                        MyControl.ComboBox_ReportDevice.DisplayMemberPath = @"Text";
                        MyControl.ComboBox_ReportDevice.ItemsSource = CommonDataSource.AccountReportDeviceTypeSource;
                        MyControl.ComboBox_ReportDevice.SelectedIndex = 0;

                        MyControl.ComboBox_ReportDevice.SelectionChanged += ComboBox_ReportDevice_SelectionChanged;

                        MyControl.Button_ReportRefresh.Click += Button_ReportRefresh_Click;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Print.Error(ex);
                    }
                }


        }

        private void Button_ReportRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The refresh stops silently when the general check fails, when no database key is
                // current, or when the login status is neither Success nor PartSucceed.
                if (Manager.CheckManager.GeneralCheck() == false)
                {
                    return;
                }


                if (Manager.MainManager.CurrentDBKey == null)
                {
                    return;
                }

                var var_DBKey = Manager.MainManager.CurrentDBKey;
                var var_LoginResult = BLL.Factory.AccountManager.CheckClientLoginStatus(MyConvert.ToLong(var_DBKey.Key), true);

                if (var_LoginResult.ResultType != Pro.PlatformBaidu.Model.LoginModel.LoginResultType.Success && var_LoginResult.ResultType != Pro.PlatformBaidu.Model.LoginModel.LoginResultType.PartSucceed)
                {
                    return;
                }


                // The refresh requests an account report from seven days ago up to the current
                // time, whatever the combo boxes show. It does not reload the panels itself.
                var temp_StartDate = DateTime.Now.AddDays(-7);

                var temp_EndDate = DateTime.Now;

                Command.ReportCommand.Account_Report(MyConvert.ToLong(var_DBKey.Key), temp_StartDate,   temp_EndDate);

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void ComboBox_ReportDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadReportData(false);
        }

        private void ComboBox_ReportDevice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadReportData(false);
        }
  

        /// <summary>
        /// Loads the panels only when the date, device and key selection differs from the last
        /// load, or when aReload is true. Otherwise it returns without queueing work. Nothing runs
        /// in design mode or when no database key is current.
        /// </summary>
        public void LoadReportData(bool aReload = false)
        {
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(MyControl) == false)
            {
                try
                {
                    lock (MyControl)
                    {


                        // Fallback values, used when a combo box has no selection or the date type
                        // matches no case below.
                        EReportDateType _ReportDateType = EReportDateType.LastSevenDay;

                        EDeviceType _ReportDeviceType = EDeviceType.All;

                        if (Manager.MainManager.CurrentDBKey == null)
                        {
                            return;
                        }

                        var temp_DBKey = new DBKey();
                        temp_DBKey.DBType = Domain.CommEnum.EDBType.EditorReport;
                        temp_DBKey.Key = Manager.MainManager.CurrentDBKey.Key;


                        var temp_StartDate = DateTime.Now.AddDays(-7);

                        var temp_EndDate = DateTime.Now.AddDays(-1);




                        // The selected items are read through the control's dispatcher helper.
                        // Each item is cast to CommonControlItem, and its Value is cast to the
                        // report enums.
                        MyControl.InvokeOnCheck(() =>
                        {
                            if (MyControl.ComboBox_ReportDate.SelectedItem != null)
                            {
                                var temp_Item = MyControl.ComboBox_ReportDate.SelectedItem as CommonControlItem;
                                _ReportDateType = (EReportDateType)temp_Item.Value;
                            }

                            if (MyControl.ComboBox_ReportDevice.SelectedItem != null)
                            {
                                var temp_Item = MyControl.ComboBox_ReportDevice.SelectedItem as CommonControlItem;
                                _ReportDeviceType = (EDeviceType)temp_Item.Value;
                            }
                        }, DispatcherPriority.Normal);



                        #region 日期处理 
                        switch (_ReportDateType)
                        {
                            // Today gives the same start and end date. For Yesterday, both dates
                            // keep the current time of day, but CheckSameData compares only the
                            // Date parts.
                            case EReportDateType.Today:
                                temp_StartDate = DateTime.Now.Date;
                                temp_EndDate = DateTime.Now.Date;
                                break;

                            case EReportDateType.Yesterday:
                                temp_StartDate = DateTime.Now.AddDays(-1);
                                temp_EndDate = DateTime.Now.AddDays(-1);
                                break;

                            // For example, on the 10th of a month this gives the 3rd to the 9th:
                            // seven full days that leave out today.
                            case EReportDateType.LastSevenDay:
                                temp_StartDate = DateTime.Now.AddDays(-7);
                                temp_EndDate = DateTime.Now.AddDays(-1);
                                break;

                            default:
                                break;

                        } 
                        #endregion



                        // CheckSameData returns true when the query differs. The load is skipped
                        // only when nothing changed and aReload is false.
                        if (CheckSameData(temp_DBKey, temp_StartDate, temp_EndDate) == false && aReload == false)
                        {
                            return;
                        }
                        // The new query is stored before the work is queued, because each worker
                        // reads these fields rather than taking the values as arguments.
                        LastDBKey.Key = temp_DBKey.Key;
                        LastStartDate = temp_StartDate;
                        LastEndDate = temp_EndDate;


                        // Six panels load in parallel on the thread pool. The device type travels
                        // as the boxed state object, and each DoWork method unboxes it.
                        ThreadPool.QueueUserWorkItem(Total_DoWork, _ReportDeviceType);
                        ThreadPool.QueueUserWorkItem(Click_DoWork, _ReportDeviceType);
                        ThreadPool.QueueUserWorkItem(Cost_DoWork, _ReportDeviceType);
                        
                        ThreadPool.QueueUserWorkItem(QueryItem_DoWork, _ReportDeviceType);
                        ThreadPool.QueueUserWorkItem(Region_DoWork, _ReportDeviceType);
                        ThreadPool.QueueUserWorkItem(KeyWord_DoWork, _ReportDeviceType);

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Print.Error(ex);
                }
            }
        }

        /// <summary>
        /// Each worker reads the Last* fields when it runs, not when it was queued. A later
        /// LoadReportData or ToClear call that comes first changes the dates it sees.
        /// </summary>
        private void Total_DoWork(object aState)
        {
            MyControl.MyTotalReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }

        private void Click_DoWork(object aState)
        {
            MyControl.MyClickReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }

        private void Cost_DoWork(object aState)
        {
            MyControl.MyCostReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }

        private void QueryItem_DoWork(object aState)
        {
            MyControl.MyQuerywordReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }

        private void Region_DoWork(object aState)
        {
            MyControl.MyRegionReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }

        private void KeyWord_DoWork(object aState)
        {
            MyControl.MyKeywordReport.LoadDataSource(LastDBKey, LastStartDate, LastEndDate, (EDeviceType)aState);
        }


        /// <summary>
        /// Empties all six report panels under the same lock that LoadReportData takes.
        /// </summary>
        public void ToClear()
        {
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(MyControl) == true)
            {
                return;
            }
            try
            {
                lock (MyControl)
                {

                    // The dates are reset to the current time, while LastDBKey keeps its key. A
                    // later seven-day or yesterday query then differs in date, so it reloads
                    // instead of being skipped.
                    LastStartDate = DateTime.Now;
                    LastEndDate = DateTime.Now;




                    MyControl.MyTotalReport.ClearDataSource();
                    MyControl.MyClickReport.ClearDataSource();
                    MyControl.MyCostReport.ClearDataSource();

                    MyControl.MyQuerywordReport.ClearDataSource();
                    MyControl.MyRegionReport.ClearDataSource();
                    MyControl.MyKeywordReport.ClearDataSource();

                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
 

        /// <summary>
        /// Returns true when the key strings, the start dates or the end dates differ, comparing
        /// only the Date parts, so times of day are ignored. It returns false when all three match.
        /// Any exception also returns true, which lets a load go ahead.
        /// </summary>
        private bool CheckSameData(DBKey aDBKey, DateTime aStartDate, DateTime aEndDate)
        {
            try
            {
                if (this.LastDBKey.ToString() != aDBKey.ToString())
                {
                    return true;
                }

                if (this.LastStartDate.Date != aStartDate.Date)
                {
                    return true;
                }

                if (this.LastEndDate.Date != aEndDate.Date)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return true;
            }
        }
    }
}
