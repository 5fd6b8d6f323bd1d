using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;


using MySql.Data.MySqlClient;

using Agro;
using Agro.Utilites;
using Agro.Dictionaries;


namespace Route.Dictionaries
{
	//----------------------------------------------
	/// <summary>
	/// DictionaryRoute -  Справочник "Маршруты"
	/// </summary>
	//----------------------------------------------

	public class DictionaryRoute : DictionaryItem
	{
		
        //Id_main 0- Маршрут, n - Часть маршрута ( из rt_sampel)
        private double _Distance;
        private int _Id_main;


        public double Distance { get => _Distance; set => _Distance = value; }
        public int Id_main { get => _Id_main; set => _Id_main = value; }

        /// <summary>
        /// Создает новый экземпляр справочника
        /// </summary>
        public DictionaryRoute() : base()
		{
		}
		/// <summary>
		/// Заполняет экземпляр данными из БД
		/// </summary>
		/// <param name="ID">Id записи</param>
		public DictionaryRoute(int ID) : base(ID)
		{

            // Loads one template by Id. When no row matches, Name, Comment, Distance and Id_main
            // keep their default values.
            _sSQL = "SELECT   rt_sample.* " +
                    "FROM " +
                    "rt_sample " +
                    "WHERE " +
                    "  rt_sample.Id = " + ID;

            MySqlDataReader rdr = _cnMySQL.GetDataReader(_sSQL);
            if (rdr.Read())
            {
                Name = TotUtilites.NDBNullReader(rdr, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(rdr, "Remark", "").ToString();
                // NULL columns read as 0, so a template with no distance gets 0.
                _Distance = Convert.ToDouble(TotUtilites.NDBNullReader(rdr, "Distance", 0));
                // Id_main is 0 for a whole route and n for a part of a route, as described in the
                // field comment.
                _Id_main = Convert.ToInt32(TotUtilites.NDBNullReader(rdr, "Id_main", 0));
            }
            // The reader is closed only when Read does not throw. An exception here leaves it
            // open.
            rdr.Close();
        }


		/// <summary>
		/// Добавляет запись в таблицу БД
		/// </summary>
		/// <returns></returns>
		public override int AddItem()	
		{
			// Adding is refused when the base check fails or when the object already has an Id, so
			// an item that was loaded or added once is never inserted twice.
			if (base.AddItem()== 0 || base.Id!=0)
				return 0;		

			//добавляем в справочник
            _sSQL = "INSERT INTO `rt_sample`(Name,Id_main,IsGroupe,Distance,Remark) VALUES (?Name,?Id_main,0,?Distance,?Remark)";

            //Создаем коллекцию параметров
            MySqlParameter[] cmdParams = new MySqlParameter[4];
            // Parameters are matched by name, not by position, so their order in the array does
            // not have to follow the order of the columns in the INSERT.
            cmdParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
            //О! какой страшный костыль!
            cmdParams[0].Value = base.Name.Length > 100 ? base.Name.Substring(0, 100) : base.Name;
            cmdParams[1] = new MySqlParameter("?Remark", MySqlDbType.String);
            cmdParams[1].Value = base.Comment;
            cmdParams[2] = new MySqlParameter("?Id_main", MySqlDbType.Int32);
            cmdParams[2].Value = this._Id_main;
            cmdParams[3] = new MySqlParameter("?Distance", MySqlDbType.Double);
            cmdParams[3].Value = this._Distance;

            //Запускаем запрос и получаем последний вставленный id, 
            //если запись не добавилась то 0 и 0 само собоц, если что то пошлооходом -1 тоже то что нам нужно по фану
            base.Id = _cnMySQL.ExecuteReturnLastInsert(_sSQL, cmdParams);
            // The new row's Id is stored on the object, so later calls such as AddContent and
            // GetContent address this template.
            return base.Id;
		}

		/// <summary>
		/// Сохраняет изменения в БД
		/// </summary>
		/// <returns></returns>
		public override bool EditItem()	
		{
			// Database errors are shown to the user with the route-dictionary caption, and the
			// method returns false instead of throwing.
			try
			{
                _sSQL = "UPDATE rt_sample SET Name = ?Name,Id_main = ?Id_main ,Remark = ?Remark,Distance = ?Distance " +
                    "WHERE (ID = " + base.Id + ")";

                //Создаем коллекцию параметров
                MySqlParameter[] cmdParams = new MySqlParameter[4];
                cmdParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
                cmdParams[0].Value = base.Name;
                cmdParams[1] = new MySqlParameter("?Remark", MySqlDbType.String);
                cmdParams[1].Value = base.Comment;
                cmdParams[2] = new MySqlParameter("?Id_main", MySqlDbType.Int32);
                cmdParams[2].Value = this._Id_main;
                cmdParams[3] = new MySqlParameter("?Distance", MySqlDbType.Double);
                cmdParams[3].Value = this._Distance;

                //Запускаем запрос
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, cmdParams);
                // True means the command ran without an exception, even if no row had this Id.
                return true;
            }
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Properties.Resources.Routers1);
				return false;
			}
		}
		
		/// <summary>
		/// Удаляет запись из таблицы БД
		/// </summary>
		/// <param name="bQuestionNeed">Если истина - задавать вопрос и удалять, иначе - сразу удалять</param>
		/// <returns></returns>
		public override bool DeleteItem(bool bQuestionNeed)
		{
			try
			{
				//проверить нет ли привязанных объектов
				if (TestLinks())
				{
					//сделать запрос на удаление
					if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Properties.Resources.DataDeleteConfirm, Properties.Resources.Routers1, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
						return false;


					// Checkpoint rows are removed before the template row, so no rt_samplet row is
					// left pointing at a template that no longer exists.
					_sSQL = "DELETE FROM rt_samplet WHERE Id_main = " + base.Id;
					_cnMySQL.ExecuteNonQueryCommand(_sSQL);
					
					_sSQL = "DELETE FROM rt_sample WHERE ID = " + base.Id;
					_cnMySQL.ExecuteNonQueryCommand(_sSQL);
					// Resetting Id to 0 marks the object as unsaved, so a following AddItem
					// inserts a new row instead of being refused.
					base.Id = 0;
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Properties.Resources.Routers1);
				return false;
			}
		}


		/// <summary>
		/// Проверяет есть ли зависимые объекты
		/// </summary>
		/// <returns>Истина - если зависимостей нет, Ложь если есть</returns>
		public override bool TestLinks()
		{

            //Проверяем  на использование маршрута 
            _sSQL = "SELECT   COUNT(rt_route.Id) " +
                    "FROM " +
                    "   rt_route " +
                    "WHERE " +
                    "   Id_sample  = " + base.Id;

            int iVal = _cnMySQL.GetScalarValueIntNull(_sSQL);
            // A template can be deleted only when no rt_route row has Id_sample equal to it. When
            // routes still use it, the user is told and false is returned.
            if (iVal == 0)
                return true;
            else
            {
                XtraMessageBox.Show(Properties.Resources.DeleteBan, Properties.Resources.Routers1);
                return false;
            }
			
		}



		/// <summary>
		/// Проверяет - введенное имя (до сохранения ) не существует в справочнике.
		/// Каждый раз при запуске проверки до вызова метода SetCurrentAsNew необходимо назначать базовое имя
        /// выводит сообщение об ошибке 
		/// </summary>
		/// <param name="sNameForTest">Имя для проверки</param>
		/// <returns>Возвращает истину - если такое имя уже существует</returns>
		public override bool TestNameForExist(string sNameForTest)
		{
            // The current record is excluded, so saving a template under its own name does not
            // count as a duplicate. Only rows with IsGroupe = 0 are compared, and AddItem always
            // writes 0 there.
            _sSQL = "SELECT   rt_sample.Id " +
                    "FROM " +
                    "rt_sample " +
                    "WHERE " +
                    "  rt_sample.Name = ?Name " +
                    " AND rt_sample.IsGroupe = 0 "+
                    " AND rt_sample.Id <> " + base.Id;

            //Создаем коллекцию параметров
            MySqlParameter[] cmdParams = new MySqlParameter[1];
            cmdParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
            cmdParams[0].Value = sNameForTest;
            //Получаем сколько всего записей с таким именеи
            int iVal = _cnMySQL.GetScalarValueIntNull(_sSQL, cmdParams);
			// говорим
			if (iVal > 0)
			{
                // Returns true when the name is already taken, which means the caller must not
                // save.
                XtraMessageBox.Show(Properties.Resources.SampleExist + " " + sNameForTest + "!", Properties.Resources.Routers1);
				return true;
			}
			return false;
		}

		/// <summary>
        /// Добавляет элемент маршрута
		/// </summary>
		/// <param name="Pos">Позиция</param>
		/// <param name="Zone">Зона</param>
		/// <param name="Event">Событие</param>
		/// <returns>Id главной записи или -1 при ошибке и 0 при неопределенности</returns>
		public int AddContent(int Pos, int Zone, int Event, 
            string TimeRel, string TimeAbs, string TimeRelP, string TimeRelM)
		{
            // Each time string is limited to 5 characters, the length of "00:00". A longer value
            // throws ArgumentException before any SQL runs, and that exception is outside the try
            // below, so it reaches the caller instead of being shown in a message box.
            TestTimeLenght(TimeRel, "TimeRel");
            TestTimeLenght(TimeAbs, "TimeAbs");
            TestTimeLenght(TimeRelP, "TimeRelP");
            TestTimeLenght(TimeRelM, "TimeRelM");

            try
            {
                //добавляем в справочник
                this._sSQL = string.Format("INSERT INTO " +
                    "rt_samplet (Id_main ,Position, Id_zone,Id_event,TimeRel,TimeRelP,TimeRelM,TimeAbs) " +
                    "VALUES ({0},{1},{2},{3},?TimeRel,?TimeRelP,?TimeRelM,?TimeAbs)",
                    this.Id, Pos, Zone, Event, TimeRel, TimeRelP, TimeRelM);


                //Создаем коллекцию параметров
                MySqlParameter[] cmdParams = new MySqlParameter[4];
                cmdParams[0] = new MySqlParameter("?TimeRel", MySqlDbType.String);
                cmdParams[0].Value = TimeRel;
                cmdParams[1] = new MySqlParameter("?TimeRelP", MySqlDbType.String);
                cmdParams[1].Value = TimeRelP;
                cmdParams[2] = new MySqlParameter("?TimeRelM", MySqlDbType.String);
                cmdParams[2].Value = TimeRelM;
                cmdParams[3] = new MySqlParameter("?TimeAbs", MySqlDbType.String);
                cmdParams[3].Value = TimeAbs;

                //Запускаем запрос и получаем последний вставленный id, 
                //если запись не добавилась то 0 и 0 само собоц, если что то пошлооходом -1 тоже то что нам нужно по фану
                return _cnMySQL.ExecuteReturnLastInsert(_sSQL, cmdParams);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                return -1;
            }
		}

		/// <summary>
		/// Изменяет элемент маршрута
		/// </summary>
		/// <param name="Id_record">Id из таблицы rt_samplet</param>
		/// <param name="Pos">Позиция</param>
		/// <param name="Zone">Зона</param>
		/// <param name="Event">Событие</param>
		/// <returns></returns>
		public bool EditContent(int Id_record, int Pos, int Zone, int Event, string TimeRel,
            string TimeAbs, string TimeRelP, string TimeRelM)
		{
            TestTimeLenght(TimeRel, "TimeRel");
            TestTimeLenght(TimeAbs, "TimeAbs");
            TestTimeLenght(TimeRelP, "TimeRelP");
            TestTimeLenght(TimeRelM, "TimeRelM");
            try
            {
                //сохраняем в справочнике

                this._sSQL = string.Format("UPDATE rt_samplet SET Position = {0},Id_zone = {1},Id_event = {2}, " +
                    "TimeRel = ?TimeRel,TimeRelP = ?TimeRelP,TimeRelM = ?TimeRelM,TimeAbs = ?TimeAbs", Pos, Zone, Event);
                // Without this WHERE clause the UPDATE would rewrite every checkpoint of every
                // template.
                this._sSQL += " WHERE (ID = " + Id_record + ")" ;

                //Создаем коллекцию параметров
                MySqlParameter[] cmdParams = new MySqlParameter[4];
                cmdParams[0] = new MySqlParameter("?TimeRel", MySqlDbType.String);
                cmdParams[0].Value = TimeRel;
                cmdParams[1] = new MySqlParameter("?TimeRelP", MySqlDbType.String);
                cmdParams[1].Value = TimeRelP;
                cmdParams[2] = new MySqlParameter("?TimeRelM", MySqlDbType.String);
                cmdParams[2].Value = TimeRelM;
                cmdParams[3] = new MySqlParameter("?TimeAbs", MySqlDbType.String);
                cmdParams[3].Value = TimeAbs;

                //сохраняем в справочнике
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, cmdParams);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                return false;
            }
		}
		
		/// <summary>
		/// Удаляет элемент маршрута
		/// </summary>
		/// <param name="Id_record"></param>
		/// <returns></returns>
		public bool DeleteContent(int Id_record)
		{
			try
			{
				_sSQL = "DELETE FROM rt_samplet WHERE (ID = " + Id_record + ")";
				_cnMySQL.ExecuteNonQueryCommand(_sSQL);
				return true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Возвращает все элементы маршрута
		/// </summary>
		/// <returns></returns>
		public DataTable GetContent()
		{
            // The INNER JOIN drops checkpoints whose zone has no row in zones, so they are missing
            // from the returned table. Rows come back in Position order, which gives the
            // checkpoint sequence.
            _sSQL = "SELECT   rt_samplet.Id, rt_samplet.Position, zones.ZonesGroupId AS Id_zone_grp,zones.Zone_ID, rt_samplet.Id_event, rt_samplet.TimeRel,"+
                    "rt_samplet.TimeAbs, rt_samplet.TimeRelP, rt_samplet.TimeRelM "+
                    "FROM " +
                    "zones "+
                    "  INNER JOIN "+ 
                    " rt_samplet " +
                    "ON zones.Zone_ID = rt_samplet.Id_zone " +
                    " WHERE " +
                    " rt_samplet.Id_main = " + base.Id + 
                    " ORDER BY rt_samplet.Position";
			return _cnMySQL.GetDataTable(_sSQL);
		}

		/// <summary>
		/// Проверяет ткое ID в справочнике
		/// </summary>
		/// <param name="Id_new_record">Id ззаписи</param>
		/// <returns>Истина, если есть, иначе ложь</returns>
		public bool IsContentExis(int Id_new_record)
		{
			try
			{
				_sSQL = string.Format("SELECT Id FROM rt_samplet WHERE (Id = {0})", Id_new_record);
				// 0 is the default when no row is found, so an Id of 0 is always reported as
				// absent.
				if (_cnMySQL.GetScalarValueNull<int>(_sSQL, 0) == 0)
					return false;
				return true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message);
				return false;
			}
		}


        /// <summary>
        ///  Проверка длины соответствия формату времени
        /// </summary>
        /// <param name="timeForTest"></param>
        /// <param name="nameField"></param>
        /// <returns>Истина, если длина допустима</returns>
        public bool TestTimeLenght(string timeForTest, string nameField)
        {
            // A null argument throws NullReferenceException here, not ArgumentException.
            if (timeForTest.Length > 5)
                //сгенерить исключение
                throw new ArgumentException(String.Format(
                    "The lenght {0} violates the MaxLenght = {1} limit (00:00)",
                    timeForTest.Length, 5), nameField);

            return true;
        }
    }
}
