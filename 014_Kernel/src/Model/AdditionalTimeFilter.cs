/*
 * Holds a time interval together with the names of two SQL parameters, which
 * BaseProvider.BuildAdditionalWhere places in its exclusion condition.
 */
using System;

namespace Kernel.Model
{
    public class AdditionalTimeFilter
    {
        /// <summary>
        /// Format for the parameter names; the index fills the placeholder.
        /// </summary>
        private const string PARAM_PREFIX = "@UnixTime{0}";
        private DateTime _beginTime;
        private DateTime _endTime;
        private int _startParamIndex;
        private string _firstParam;
        private string _secondParam;

        public DateTime BeginTime
        {
            get { return _beginTime; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
        }

        public int StartParamIndex
        {
            get { return _startParamIndex; }
        }

        public string FirstParam 
        { 
            get 
            {
                if (string.IsNullOrEmpty(_firstParam))
                    _firstParam = string.Format(PARAM_PREFIX, _startParamIndex);
                return _firstParam; 
            } 
        }

        public string SecondParam
        {
            get
            {
                if (string.IsNullOrEmpty(_secondParam))
                    _secondParam = string.Format(PARAM_PREFIX, _startParamIndex + 1);
                return _secondParam;
            }
        }

        public AdditionalTimeFilter(DateTime beginTime, DateTime endTime, int startParamIndex)
        {
            _beginTime = beginTime;
            _endTime = endTime;
            _startParamIndex = startParamIndex;
        }
    }
}
