/*
 * Holds a decoded GPS reply: the WhatWrite mask that decided which fields each record carried, and
 * the records in wire order. The list is created once in the constructor, DataGpsList has no
 * setter, and Add is how the decoder fills it.
 */
using System;
using System.Collections.Generic;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Сообщение содержит GPS данные.
    /// </summary>
    public class DataGpsAnswer : CommonDescription
    {
        private UInt16 whatWrite;

        public UInt16 WhatWrite
        {
            get { return whatWrite; }
            set { whatWrite = value; }
        }

        private List<DataGps> dataGpsList;

        public List<DataGps> DataGpsList
        {
            get { return dataGpsList; }
        }
        
        public void Add(DataGps data)
        {
            this.dataGpsList.Add(data);
        }

        public DataGpsAnswer()
        {
            this.dataGpsList = new List<DataGps>();
        }
    }
}
