using System;

namespace TrackControl.SrvRepLib.Exceptions
{
    /// <summary>
    /// Thrown when a four-character tracker identifier has no row in the mobitels table loaded at
    /// construction.
    /// </summary>
    public class LanralinNotFoundException : Exception
    {
        #region Constructors

        public LanralinNotFoundException(string lanralinId, string connectionString)
            : base(String.Format(MSG, lanralinId, connectionString))
        {
        }

        #endregion

        #region Constants

        const string MSG = "Идентификатор телетрека {0} не найден в БД";

        #endregion
    }
}
