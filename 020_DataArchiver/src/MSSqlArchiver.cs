/*
 * Passes its constructor arguments to Archiver and overrides InitSQLQuery with an empty body, so
 * it assigns no query texts.
 */
using System.Windows.Forms;
using Kernel;
using Kernel.Utils;

namespace DataArchiver
{
    public class MSSqlArchiver : Archiver
    {

        public MSSqlArchiver(ref DSManager ADSManager, ref LogFile log, IMainForm iMF)
            : base(ref ADSManager, ref log, iMF)
        {
        }

        protected override void InitSQLQuery() { }


    } // end calss MSSqlArchiver
}
