/*
 * Contract for a document with an integer ID, a date and a remark: add, update and delete it
 * (optionally asking first), clear or test its content, return that content as a DataTable, and
 * remove rows selected in a DevExpress GridView.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace Agro.Documents
{
    public interface IDocument
    {
        int ID
        {
            get;
            set;
        }
        DateTime Date
        {
            get;
            set;
        }
        string Remark
        {
            get;
            set;
        }

        int AddDoc();

        bool UpdateDoc();

        bool DeleteDoc(bool bQuestionNeed);

        bool DeleteDocContent();

        bool DeleteDocTest();

        bool TestDemo();

        DataTable GetContent();

        bool DeleteSelectedFromGrid(GridView gv);

    }
}
