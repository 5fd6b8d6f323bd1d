/*
 * Static helpers that fetch the initial LanralinInfo list through ProvidersMngr and compute
 * aggregates over such lists. The time aggregates consider only entries whose HasValidData is
 * true.
 */
using System;
using System.Collections.Generic;
using Kernel.Model;
using Kernel.DAL;

namespace Kernel.Services
{
    public static class LanralinService
    {
        public static List<LanralinInfo> GetInitLanralinInfoWithValidData(DateTime endTime)
        {
            return ProvidersMngr.LanralinProvider.GetInitLanralinInfoWithValidData(endTime);
        }
        /// <summary>
        /// Starts from 0, so an empty list, or one with no positive EndDataGpsId, returns 0.
        /// Entries count whether or not their data is valid.
        /// </summary>
        public static int GetMaxDataGpsID(IEnumerable<LanralinInfo> ttInfoList)
        {
            int maxID = 0;
            foreach (LanralinInfo ttInfo in ttInfoList)
                if (ttInfo.EndDataGpsId > maxID)
                    maxID = ttInfo.EndDataGpsId;
            return maxID;
        }

        public static bool AtLeastOneLanralinWithData(IEnumerable<LanralinInfo> ttInfoList)
        {
            foreach (LanralinInfo ttInfo in ttInfoList)
                if (ttInfo.HasValidData)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns DateTime.MinValue when no entry has valid data.
        /// </summary>
        public static DateTime GetMaxEndTime(IEnumerable<LanralinInfo> ttInfoList)
        {
            DateTime maxEndTime = DateTime.MinValue;
            foreach (LanralinInfo ttInfo in ttInfoList)
            {
                if (!ttInfo.HasValidData)
                   continue;

                if (ttInfo.EndTime > maxEndTime)
                    maxEndTime = ttInfo.EndTime;
            }
            return maxEndTime;
        }

        /// <summary>
        /// If no valid entry lowered the MaxValue starting point, it is mapped to MinValue, so both
        /// time helpers report an empty result the same way. For example, valid entries beginning
        /// at 10:00 and 09:30 give 09:30.
        /// </summary>
        public static DateTime GetMinBeginTime(IEnumerable<LanralinInfo> ttInfoList)
        {
            DateTime minBeginTime = DateTime.MaxValue;
            foreach (LanralinInfo ttInfo in ttInfoList)
            {
                if(!ttInfo.HasValidData)
                    continue;

                if (ttInfo.BeginTime < minBeginTime)
                    minBeginTime = ttInfo.BeginTime;
            }

            if (minBeginTime == DateTime.MaxValue)
                return DateTime.MinValue;
            return minBeginTime;
        }
    }
}
