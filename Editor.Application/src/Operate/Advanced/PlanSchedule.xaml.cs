using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Editor.Domain;
using Editor.Domain.Common;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// 投放时间段: a check box for each hour of each week day. The schedule is the JSON list of
    /// seven PlanScheduleModel, week 0 (Sunday) to 6, hour[h] = 1 for each hour the plan runs,
    /// the form the schedule presets of DafaultValueConfig take.
    /// </summary>
    public partial class PlanSchedule : PopupWindow
    {
        private static readonly string[] WeekNames = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };

        private readonly CheckBox[,] mHours = new CheckBox[7, 24];

        public bool ReturnResult;
        public string ReturnData = "";

        public PlanSchedule(string aSchedule)
        {
            InitializeComponent();
            Init(aSchedule);
        }

        /// <summary>
        /// 初始化: no schedule ("") runs all day, so every hour starts checked; a value that is
        /// not a schedule list starts with none.
        /// </summary>
        private void Init(string aSchedule)
        {
            try
            {
                this.Button_Sure.Click += Button_Sure_Click;
                this.Button_Cancle.Click += (a, b) => { this.Close(); };

                List<PlanScheduleModel> days = JsonHelper.Deserialize<List<PlanScheduleModel>>(aSchedule) ?? new List<PlanScheduleModel>();
                this.Grid_Hours.Children.Add(new TextBlock());
                for (int hour = 0; hour < 24; hour++)
                {
                    this.Grid_Hours.Children.Add(new TextBlock { Text = hour.ToString(), HorizontalAlignment = HorizontalAlignment.Center });
                }
                for (int week = 0; week < 7; week++)
                {
                    this.Grid_Hours.Children.Add(new TextBlock { Text = WeekNames[week] });
                    PlanScheduleModel day = days.FirstOrDefault(d => d.week == week);
                    for (int hour = 0; hour < 24; hour++)
                    {
                        mHours[week, hour] = new CheckBox { IsChecked = string.IsNullOrEmpty(aSchedule) || (day != null && day.hour[hour] == 1), HorizontalAlignment = HorizontalAlignment.Center };
                        this.Grid_Hours.Children.Add(mHours[week, hour]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void Button_Sure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<PlanScheduleModel> days = new List<PlanScheduleModel>();
                for (int week = 0; week < 7; week++)
                {
                    PlanScheduleModel day = new PlanScheduleModel { week = week };
                    for (int hour = 0; hour < 24; hour++)
                    {
                        day.hour[hour] = mHours[week, hour].IsChecked == true ? 1 : 0;
                    }
                    days.Add(day);
                }
                this.ReturnData = JsonHelper.SerializeObject(days);
                this.ReturnResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
