using System;
using System.Collections.Generic;
using TrackControl.General.DatabaseDriver;
using Agro.Dictionaries;

namespace Agro
{
    /// <summary>
    /// Технологическая операция для агрегата в наряде
    /// </summary>
    public class FieldTechOperation
    {
        /// <summary> Ид </summary>
        public int Id { get; set; }

        /// <summary>
        /// Технологический наряд
        /// </summary>
        public FieldsTcEntity FieldsTc { get; set; }

        /// <summary> Вид работы из справочника </summary>
        public DictionaryAgroWorkType WorkType { get; set; }

        /// <summary> План. Дата начала работы </summary>
        public DateTime? DateStartPlan { get; set; }

        /// <summary> План. Дата окончания работы </summary>
        public DateTime? DateEndPlan { get; set; }

        /// <summary> План. Объем работы</summary>
        public decimal WorkQtyPlan { get; set; }

        /// <summary> Факт. Дата начала работы </summary>
        public DateTime? DateStartFact { get; set; }

        /// <summary> Факт. Дата окончания работы </summary>
        public DateTime? DateEndFact { get; set; }

        /// <summary> Факт. Объем работы(Га)</summary>
        public decimal SquareGa { get; set; }

        /// <summary> Факт. Объем работы(%)</summary>
        public decimal SquarePercent { get; set; }

        /// <summary> Признак закрытия задания</summary>
        public bool IsClosed { get; set; }

        /// <summary> Комментарий</summary>
        public string Comment { get; set; }

        /// <summary>
        /// Рисовать трек
        /// </summary>
        public bool DrawTrack { get; set; }

        /// <summary>
        /// Список расхождений по наряд/задания
        /// </summary>
        public IList<TechOperationFactRecord> FactRecords { get; set; }

        //-----------------------
        #region Работа со связью наряд/задания

        public void DeleteOrderTLinks()
        {
            FieldTechOpersController.DeleteOrderTLinks(this);
        }

        public void SaveOrderTLinks()
        {
            FieldTcOrderConnector foc = new FieldTcOrderConnector(this);
            foc.SaveOrderItemRecordsList();
        }

        #endregion
        //--------------------------------------

        public void Save()
        {
            FieldTechOpersController.Save(this);
        }

        public void Delete()
        {
            FieldTechOpersController.Delete(this);
        }

        /// <summary>
        /// Totals the processed area from the fact records and saves the operation. Example:
        /// records of 12.5 and 7.5 ha on a 40 ha field give 20 ha and 50%.
        /// </summary>
        public void RecalcSquare()
        {
            SquareGa = 0;
            SquarePercent = 0;

            // With no fact records loaded the area stays zero and nothing is saved.
            if (FactRecords == null)
                return;

            foreach (var fr in FactRecords)
            {
                SquareGa += fr.SquareForOperation;
            }
                        
            // A field with zero or unknown area keeps the percentage at 0 instead of dividing by
            // zero.
            if (FieldsTc.Field.AreaGa > 0)
                SquarePercent = Math.Round(100 * SquareGa / (decimal)FieldsTc.Field.AreaGa, 2);

            FieldTechOpersController.Save(this);
        }
    }
}
