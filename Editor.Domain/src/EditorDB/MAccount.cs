/*
 * Extends the account record with string fields for display, each raising PropertyChanged through
 * the inherited NotifyPropertyChanged when set. SetViewValue derives those strings from the
 * account's own values, turning numbers into whole-number text and replacing region, IP and quota
 * settings with short labels. Copy takes another account's values through the base Copy and then
 * refreshes the display strings, while BaseCopy takes the values only. All three methods log any
 * exception and swallow it instead of rethrowing.
 */
using System;
using Pro.Common;
using System.Collections.Generic;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.CommEnum;
using System.Runtime.CompilerServices;


namespace Editor.Domain.EditorDB
{
	public class MAccount : JW_Account
	{
        #region Model

	    private string _vTotalCost = "";
		private string _vTotalPayment = "";
		private string _vBalance = "";
		private string _vBudget = "";
		/// <summary>
		/// Unlike the other display fields, this one starts as null rather than empty until
		/// SetViewValue runs.
		/// </summary>
		private string _vRegions;
		private string _vExcludeIps = "";
		private string _vOnlineStatus = "";
		private string _vQuota = "";
		private string _vLastUpdateTime = "";
		private string _vDomain = "";

		public string VBalance
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vBalance; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vBalance = value;
                NotifyPropertyChanged("VBalance");
            }
		}

		public string VBudget
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vBudget; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vBudget = value;
                NotifyPropertyChanged("VBudget");
            }
		}
	    public string VExcludeIps
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vExcludeIps; }
	        [MethodImpl(MethodImplOptions.NoInlining)]
set
	        {
	            this._vExcludeIps = value;
                NotifyPropertyChanged("VExcludeIps");
	        }
	    }

	    public string VOnlineStatus
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vOnlineStatus; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
		}

	    public string VQuota
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vQuota; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vQuota = value;
                NotifyPropertyChanged("VQuota");
            }
		}

	    public string VLastUpdateTime
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vLastUpdateTime; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vLastUpdateTime = value;
                NotifyPropertyChanged("VLastUpdateTime");
            }
		}

	    public string VDomain
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
get
	        {
	            return this._vDomain;
	        }
	        [MethodImpl(MethodImplOptions.NoInlining)]
set
	        {
	            this._vDomain = value;
                NotifyPropertyChanged("VDomain");
	        }
	    }

		public string VTotalCost
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vTotalCost; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vTotalCost = value;
                NotifyPropertyChanged("VTotalCost");
            }
		}

        public string VTotalPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vTotalPayment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
                this._vTotalPayment = value;
                NotifyPropertyChanged("VTotalPayment");
            }
        }

        public string VRegions
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get { return this._vRegions; }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
			{
                this._vRegions = value;
                NotifyPropertyChanged("VRegions");
            }
		}

		#endregion

	    [MethodImpl(MethodImplOptions.NoInlining)]
public void SetViewValue(long aQuota=-1)
	    {
	        // One try block covers every step, so a failure partway leaves the earlier display
	        // fields updated and the later ones at their old values.
	        try
	        {
                // The "0" format rounds to a whole number, so a fractional total of 1234.56 shows
                // as "1235".
                VTotalCost = TotalCost.ToString("0");
	            VTotalPayment = TotalPayment.ToString("0");
	            VBalance = Balance.ToString("0");
	            if (BudgetType == AccountBudgetType.NoBudget)
	            {
	                VBudget = "无限制";
	            }
	            else
	            {
	                VBudget = Budget.ToString("0");
	            }
	            // The configured no-filter marker is tested before the empty check; any other
	            // non-empty value is summarised as one label without listing the regions.
	            if (Regions == DafaultValueConfig.NoRegionFilterString)
	            {
	                VRegions = "无限制";
	            }
	            else if(string.IsNullOrEmpty(Regions))
	            {
	                VRegions = "未设置";
	            }
	            else
	            {
	                VRegions = "已设地域";
	            }
	            if (string.IsNullOrEmpty(ExcludeIps))
	            {
	                VExcludeIps = "无限制";
	            }
	            else
	            {
	                // ExcludeIps holds a JSON array of strings; three entries display as "3个特征".
	                // Text that fails to parse sends control to the catch, skipping the remaining
	                // fields.
	                var ip = JsonHelper.Deserialize<List<string>>(ExcludeIps);
	                VExcludeIps = ip.Count + "个特征";
	            }
	            VOnlineStatus = OnlineStatus.GetAttachBinderData();
	            if (aQuota == -1)
	                VQuota = "未收录";
	            else
	                VQuota = aQuota.ToString();
	            VLastUpdateTime = this.LastUpdateTime.ToString(DafaultValueConfig.UpdateTimeFormat);
	            VDomain = this.Domain;
	        }
	        catch (Exception ex)
	        {
	            LogHelper.Print.Error(ex);
	        }
	    }

[MethodImpl(MethodImplOptions.NoInlining)]
public void Copy(MAccount aModel)
        {
            try
            {
                if (aModel != null)
                {
                    base.Copy(aModel);
                    // No quota is passed here, so after Copy VQuota always reads "未收录", even if a
                    // quota was shown before.
                    SetViewValue();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }


        /// <summary>
        /// 不转换其他属性值
        /// Copy来自数据需要
        /// </summary>
        /// <param name="aModel"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
public void BaseCopy(MAccount aModel)
        {
            try
            {
                if (aModel != null)
                {
                    base.Copy(aModel);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
	}
}
