using System;
using System.Collections.Generic;

namespace LocalCache
{
  /// <summary>
  /// In-memory list of (id, date) pairs. A single static lock serialises access across every
  /// instance, so separate instances never run their methods at the same time.
  /// </summary>
  public  class CDailyHystory
    {
          struct SDaily
        { public int m_id;
                public DateTime data;
        }
        int[] m_id;

        public int[] M_id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        /// <summary>
        /// Static, so the lock is shared by all instances, not held per instance.
        /// </summary>
        static volatile object syncObject = new object();
        DateTime[] data;
        public CDailyHystory()
        {
            listDaily = new List<SDaily>();
        }
        public void Clear()
        {
            lock(syncObject)
            {
                // Only the list is emptied; the arrays last returned by GetData and GetMobitel
                // remain in Data and M_id.
                listDaily.Clear();
            }
        }
        public void Add(int mobitelId, DateTime date)
        {
            lock (syncObject)
            {
                // Duplicates are kept: adding the same id and date twice stores two entries.
                SDaily d = new SDaily();
                d.m_id = mobitelId;
                d.data = date;
                listDaily.Add(d);
            }
        }
        public DateTime[] Data
        {
            get { return data; }
            set { data = value; }
        }


        /// <summary>
        /// Returns the dates in insertion order and stores the same array in Data. An id that has
        /// no entries gives an empty array, not null.
        /// </summary>
        public DateTime[] GetData(int m_id)
        {
            lock (syncObject)
            {
                List<DateTime> list = new List<DateTime>();
                foreach (var point in listDaily)
                {
                    if (point.m_id == m_id)
                        list.Add(point.data);
                    
                }
                data = list.ToArray();
                return data;
            }
        }
        volatile  List<SDaily> listDaily;
        /// <summary>
        /// Collects ids whose date is from the given date to less than one day after it. For
        /// example, with date 10 March 00:00, an entry at 10 March 23:00 gives 0.96 days and is
        /// included, while 11 March 00:00 gives exactly 1 and 9 March is before it; both are excluded.
        /// </summary>
        public int[] GetMobitel(DateTime date)
        {
            lock (syncObject)
            {
                List<int> list = new List<int>();

                foreach (var point in listDaily)
                {
                    TimeSpan dif = point.data - date;
                    if (dif.TotalDays >= 0 && dif.TotalDays< 1)
                        list.Add(point.m_id);
                }
                // The result is also stored in M_id, replacing the previous array. An id appears
                // once for each matching entry.
                m_id = list.ToArray();
                return m_id;
            }
        }
    }
}
