/*
 * Holds one order row linked to a field operation for display and overlap recalculation; Save
 * writes back only JointProcess and the recalculation fields.
 */
using System;
using System.Collections.Generic;
using Agro.Utilites;

namespace Agro
{
    public class TechOperationFactRecord
    {
        public int Id { get; set; }
        public FieldTechOperation Operation { get; set; }

        public DateTime DateOrder { get; set; }
        public int NumberOrder { get; set; }
        public string VehicleName { get; set; }
        public string DriverName { get; set; }
        public string AgregateName { get; set; }
        public decimal SquareFactGa { get; set; }
        public bool JointProcess { get; set; }
        
        public decimal SquareAfterRecalc { get; set; }
        public decimal SquareForOperation
        {
            get 
            { 
                // A positive recalculated area wins. Zero, which is also what a null column loads
                // as, falls back to the fact area, so 12.5 fact with 0 recalc yields 12.5.
                if (SquareAfterRecalc > 0)
                    return SquareAfterRecalc;
                return SquareFactGa;
            }
        }

        public DateTime? DateRecalc { get; set; }
        public string UserRecalc { get; set; }

        public List<int> IdOrderTs { get; set; }

        public List<OrderItemRecord> OrderTs { get; set; }

        public void Save()
        { 
            TechOpersFactController.Save(this);
        }
    }
}
