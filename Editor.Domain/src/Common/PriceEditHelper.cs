/*
 * Computes an adjusted price from an input price and a PriceEditModel in two steps. First the
 * adjustment Value becomes an amount in yuan, either used as is or taken as a percentage of the
 * input price. Then the direction adds that amount, subtracts it, or replaces the price outright,
 * clamping to optional bounds. The outcome is rounded to two decimals, and any exception is logged
 * and yields 0.
 */
using System;


namespace Editor.Domain.Common
{
    public class PriceEditHelper
    {
        //主要计算逻辑
        public static double GetPrice(double aInputPrice, PriceEditModel aModel)
        {
            // Stays 0 if anything below throws, so callers get 0 rather than an exception.
            double result = 0;
            try
            {
                double changePriceValue = 0;
                //根据单位将调整数值都转换为元做加减
                switch (aModel.Unit)
                {
                    case PriceUnit.None:
                        changePriceValue = aModel.Value;
                        break;
                    case PriceUnit.Yuan:
                        changePriceValue = aModel.Value;
                        break;
                    case PriceUnit.Percent:
                        // Percent example: input 80 with Value 5 gives 80 * (5 / 100) = 4 yuan.
                        changePriceValue = aInputPrice * (aModel.Value / 100);
                        break;
                }
                switch (aModel.Direction)
                {
                    // Direction None discards the conversion above and takes Value itself as the
                    // new price, so a Percent unit here gives Value, not a percentage.
                    case PriceStepDirection.None:
                        //输入价格
                        changePriceValue = aModel.Value;
                        break;
                    case PriceStepDirection.Up:
                        //涨价
                        changePriceValue = aInputPrice + changePriceValue;
                        //大于最大值则保留最大值
                        if (aModel.MaxValue != -1 && changePriceValue > aModel.MaxValue)
                        {
                            changePriceValue = aModel.MaxValue;
                        }
                        break;
                    case PriceStepDirection.Down:
                        //降价
                        changePriceValue = aInputPrice - changePriceValue;
                        //小于最小值则保留最小值
                        if (aModel.MinValue != -1 && aModel.MinValue > changePriceValue)
                        {
                            changePriceValue = aModel.MinValue;
                        }
                        break;
                }

                //变更的值按输入的价格格式保留类似输入2位小数
                result = Pro.Common.MyConvert.ToDouble(changePriceValue.ToString("F2"));
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller still gets the initial 0.
                LogHelper.Print.Error(ex);
            }
            return result;
        }
    }
}
