/*
 * Form helpers shared across the program. IsLoaded scans the application's open forms for one of a
 * given type. A public static DrawMapEventHandler field holds a DrawMapTeletreck delegate, whose
 * DrawEventArgs carry a start and end date, a mobitel identifier and an optional list of zone
 * identifiers. The field is public and unguarded, so any code may assign or invoke it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace TrackControl.General
{
  /// <summary>
  /// Form_Utils контейнер с методами для работы с формами
  /// </summary>
  public static class Form_Utils
  {
      #region Поля и свойства
        //событие уведомления о прорисовке кадра
      public static DrawMapTeletreck DrawMapEventHandler;

        /// <summary>
        /// Открыта ли форма с указанным именем типа
        /// </summary>
      public static bool IsLoaded(string sFormName)
      {
          // Any exception is shown to the user in a message box and the method then returns false,
          // so a caller cannot tell an error from a form that is not open.
          try
          {
              foreach (Form f in Application.OpenForms)
              {
                  // The comparison uses the full type name with its namespace and is exact and
                  // case-sensitive, so the class name alone never matches.
                  if (f.GetType().ToString() == sFormName)
                  {
                      return true;
                  }
              }
              return false;
          }
          catch (System.Exception ex)
          {
              XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error Online Controller", MessageBoxButtons.OK);
              return false;
          }
      }
      #endregion Поля и свойства
      #region Public delegates

      public class DrawEventArgs : EventArgs
      {
          private DateTime _startDate;
          private DateTime _endDate;
          private int _iMobitel;
          private List<int> listActiveZones;

          /// <summary>
          /// With this constructor the zone list stays null, so getListZones returns null.
          /// </summary>
          public DrawEventArgs(DateTime startDate, DateTime endDate, int iMobitel)
          {
              _startDate = startDate;
              _endDate = endDate;
              _iMobitel = iMobitel;
          }

          /// <summary>
          /// Only the list reference is stored, so later changes to that list by the caller show
          /// through getListZones.
          /// </summary>
          public DrawEventArgs(DateTime startDate, DateTime endDate, int iMobitel, List<int> listZones)
          {
              _startDate = startDate;
              _endDate = endDate;
              _iMobitel = iMobitel;
              listActiveZones = listZones;
          }


            /// <summary>
            /// Идентификаторы активных зон для исследования 
            /// </summary>
          public List<int> getListZones
          {
              get
              {
                  return listActiveZones;
              }

          }
          /// <summary>
          /// Начальная дата
          /// </summary>
          public DateTime StartDate
          {
              get
              {
                  return _startDate;
              }
              set
              {
                  _startDate = value;
              }
          }
          /// <summary>
          /// Окончательная дата
          /// </summary>
          public DateTime EndDate
          {
              get
              {
                  return _endDate;
              }
              set
              {
                  _endDate = value;
              }
          }
          /// <summary>
          /// Идентификатор мобитела  в Базе Данных
          /// </summary>
          public int Mobitel
          {
              get
              {
                  return _iMobitel;
              }
              set
              {
                  _iMobitel = value;
              }
          }
      }


        /// <summary>
        /// делегат уведомления о прорисовке трека
        /// </summary>
        public delegate void DrawMapTeletreck(object sender, DrawEventArgs e);
      #endregion Public delegates
    }
}
