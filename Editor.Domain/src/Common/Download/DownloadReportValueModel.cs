/*
 * Describes progress as a step from DownloadReportValueStep plus current and maximum values within
 * that step. Nothing here keeps StepCurrentValue within zero and StepMaxValue.
 */
using Editor.Domain.CommEnum;
using System.ComponentModel;

namespace Editor.Domain.Common.Download
{
    public class DownloadReportValueModel
    {
        private DownloadReportValueStep _step;

        public DownloadReportValueStep Step
        {
            get { return _step; }
            set { _step = value; }
        }

        private double _stepCurrent;

        public double StepCurrentValue
        {
            get { return _stepCurrent; }
            set { _stepCurrent = value; }
        }

        private double _stepMax;

        public double StepMaxValue
        {
            get { return _stepMax; }
            set { _stepMax = value; }
        }
    }
}
