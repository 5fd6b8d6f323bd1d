/*
 * Supplies a report column header by column index: the constructor stores the index and copies six
 * localized strings from the resources, and DisplayName returns the one that matches the index.
 */
using System;
using System.Linq;
using System.ComponentModel;
using BaseReports.Properties;

namespace BaseReports.ReportsDE
{
    // передается параметр по индексу столбца, в каждом индексе свое логическое имя колонки в отчетах
    [AttributeUsage(AttributeTargets.All)]
    public class DeveloperAttribute : DisplayNameAttribute
    {
        #region Fields
        /// <summary>
        /// The header texts are copied into these fields once, in the constructor, so later changes
        /// to the resource values do not reach an existing instance.
        /// </summary>
        string localized;
        string devent;
        string data;
        string duration;
        string maxvalue;
        string middlevalue;
        /// <summary>
        /// The column index set by the caller; only 0 to 5 map to a header.
        /// </summary>
        int val;
        #endregion

        #region Îáúåêòíî-îðèåíòèðîâàííûå èíñòðóìåíòû
        public DeveloperAttribute(int val)
        {
            this.val = val;
            localized = Resources.Location;
            devent = Resources.Event;
            data = Resources.DateTime;
            duration = Resources.Duration;
            maxvalue = Resources.MaxValue;
            middlevalue = Resources.AvgValue;
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Maps the index to its header, e.g. [Developer(3)] shows the Duration resource text.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                switch (val)
                {
                    case 0:
                        {
                            return localized;
                        }
                    case 1:
                        {
                            return devent;
                        }
                    case 2:
                        {
                            return data;
                        }
                    case 3:
                        {
                            return duration;
                        }
                    case 4:
                        {
                            return maxvalue;
                        }
                    case 5:
                        {
                            return middlevalue;
                        }
                    default:
                        // An index outside 0–5, e.g. 6 or -1, only fails when DisplayName is read,
                        // not when the attribute is constructed.
                        throw new Exception("This unknown property!");
                }
            }
        }
        #endregion
    }

}
