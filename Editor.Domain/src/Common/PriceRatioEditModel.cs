/*
 * Holds three ratio values and a short status as plain get/set properties, with no validation and
 * no change notification.
 */
namespace Editor.Domain.Common
{
    public class PriceRatioEditModel
    {
        private double _broadRatio;
        public double BroadRatio
        {
            get { return _broadRatio; }
            set { _broadRatio = value; }
        }
        private double _phraseRatio;
        public double PhraseRatio
        {
            get { return _phraseRatio; }
            set { _phraseRatio = value; }
        }
        private double _exactRatio;
        public double ExactRatio
        {
            get { return _exactRatio; }
            set { _exactRatio = value; }
        }

        /// <summary>
        /// Any short is accepted; this class gives the status values no meaning or range.
        /// </summary>
        private short _MatchPriceStatus;
        public short MatchPriceStatus
        {
            get
            {
                return _MatchPriceStatus;
            }
            set
            {
                _MatchPriceStatus = value;
            }
        }
    }
}
