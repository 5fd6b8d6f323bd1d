using System;
using System.Data;
using System.Windows.Forms;

using TrackControl.General;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Agro.Dictionaries
{
	public abstract class DictionaryItem : IDisposable
	{
		#region Свойства
		//ИД элемента
		private int _Id;
		public int Id
		{
			get
			{
				return _Id;
				
			}
			set
			{
				_Id=value;
				
			}
		}

		//Имя справочника
		public virtual string DictionaryName
		{
			get
			{
				return Agro.Properties.Resources.Dictionary;				
			}
		}

		//Строка имени
		private string _Name="";
		public string Name
		{
			get
			{
				return _Name;;
				
			}
			set
			{
				// For a new item (Id 0), a name that TestNameForExist reports as existing is
				// silently ignored and the old value stays.
				if (this.Id == 0)
				{
					if (!(TestNameForExist(value))) _Name=value;
				}
				else
					_Name=value;
				
			}
		}

		//Спец. комментарии
		private	string _Comment="";
		public string Comment
		{
			get
			{
				return _Comment;
				
			}
			set
			{
				_Comment=value;
				
			}
		}

		/// <summary>
		/// Строка SQL для работы с элементом
		/// </summary>
		protected string _sSQL="";

		/// <summary>
		/// Разрешить добавить в справочник
		/// </summary>
		protected const short ALOW_ADD = -1;
        
		//Соединение с БД
        protected ConnectMySQL _cnMySQL;

		#endregion

		public DictionaryItem()
		{
			this._cnMySQL = new ConnectMySQL();
		}

		public DictionaryItem(Int32 ID)
		{
			this._cnMySQL = new ConnectMySQL();
			this.Id=ID;
		}

		#region Вызов методов работы с элементом справочника
		//Добавление элемента
		public virtual int AddItem() 
		{
			// Returns ALOW_ADD (-1) only for a non-empty name, so an empty or rejected name yields
			// 0.
			if (Name.Length>0) return ALOW_ADD; else return 0;
		}

		//Удаление элемента
		public virtual bool DeleteItem(bool bQuestionNeed)
		{            
			return false;
		}

		//Редактирование элемента
		public virtual bool EditItem() 
		{ 
			return false;
		}

		//несколько элементов уже добавлено с таким именем 
		public virtual bool TestLinks()
		{
			return true;
		}

		//тест имени справочника на наличие
		public virtual bool TestNameForExist(string sNameForTest)
		{
			return false;
		}

		public virtual bool DeleteSelectedFromGrid (GridView gv)
		{
			if (gv == null) return false;

			if (gv.SelectedRowsCount == 0) return false; //ничего не выбрали
				
			if (DialogResult.No == XtraMessageBox.Show(Agro.Properties.Resources.DeleteQuestion,
				Agro.Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button2)) return false; //не будем удалять
							
			// Rows are collected before any delete, so removing rows cannot shift the selected
			// handles still being read.
			DataRow[] Rows = new DataRow[gv.SelectedRowsCount];
            for (var i= 0; i < gv.SelectedRowsCount; i++)
			{
				Rows[i]=gv.GetDataRow(gv.GetSelectedRows()[i]);				
			}
			
			foreach (DataRow dr in Rows)
			{
				// DeleteItem works on Id, so Id must be set from the row first. The grid row is
				// removed only when DeleteItem succeeds.
				this.Id = (int) dr["Id"];
				if (DeleteItem(false))
				{
					dr.Delete();
				}
			}

			// Returns true once the user confirms, even if no row was deleted.
			return true;
		}

		#endregion
		#region IDisposable Members

		public void Dispose()
		{
            this._cnMySQL.CloseMySQLConnection();
        }

		#endregion

		#region Импорт из Excel

		//событие для Status Bar`а
		public event StatusMessage ChangeStatusEvent;
		//событие Progress bar`а
		public event ProgressBarValue ChangeProgressBar;

		public void ExcelRead()
		{
			//Концепция: Импорт из Excel файла, параметры имен столбцов жестко задаются,
			//в зависимости от типа запускаемого справочника
			//Порядок записей жестко задан, по номеру столбца
			//например, name (1), comment(2)


			//Сообщеить, в каком формате должны быть данные
			int iNum = Convert.ToInt32 (XtraMessageBox.Show(Agro.Properties.Resources.DataImportConfirm + " " + System.Environment.NewLine 
				+ DictionaryName.ToUpper() + System.Environment.NewLine + Agro.Properties.Resources.DataFormat
				+ System.Environment.NewLine + ExcelFormatMessage + "?",
				Agro.Properties.Resources.ExcelImport, MessageBoxButtons.YesNo));

			// 7 is the value of DialogResult.No, so declining the format prompt cancels the
			// import.
			if (iNum == 7) return; //NO

			//выбрать файл для импорта			
			string sPath = Agro.Utilites.TotUtilites.ShowOpenFileDialog(Agro.Properties.Resources.ExcelImport + " " + DictionaryName.ToUpper(),
				"Excel|*.xls");			
				
			// Both events are raised without a null check, so handlers must be attached before
			// calling.
			ChangeStatusEvent(Agro.Properties.Resources.ExcelConnect);

			using (Excel objExcel = new Excel())
			{
				ChangeStatusEvent(Agro.Properties.Resources.DocumentOpen);					
				
				if (objExcel.OpenDocument(sPath))
				{
					// Reads at most ExcelColumnsDictionary columns. A 5-column sheet with the
					// default of 2 reads 2.
					int iLastCol = Math.Min(objExcel.ColumnMax(), ExcelColumnsDictionary);

					int iLastRow = objExcel.RowMax();
					string[] sCellValues = new string[iLastCol];	// Excel-Ячейки
												
					// The progress bar gets the row count first, then each row number, then -1
					// after the loop.
					ChangeProgressBar(iLastRow);

					ChangeStatusEvent(Agro.Properties.Resources.ExcelImport);
										
					// Rows start at 1, so a header row would be imported as an entry.
					for (int iRow = 1; iRow <= iLastRow; iRow++)
					{
						for (int iCol = 0; iCol < iLastCol; iCol++)
						{
							// Чтение значения ячеек в соответствии с форматом 
							// эл-ов справочника						
							string sCell = objExcel.ParseColNum(iCol)+iRow.ToString();
							sCellValues[iCol] = objExcel.GetValue(sCell);							
						}

						//добавляем в справочник
						this.Id=0;
						this.Name="";
						AddFromExcel(sCellValues);
						ChangeProgressBar(iRow);
					}

					ChangeProgressBar(-1);

					ChangeStatusEvent(Agro.Properties.Resources.DocumentClose);
					objExcel.CloseDocument();
					ChangeStatusEvent(Agro.Properties.Resources.Ready);
				}
				else
				{
					ChangeStatusEvent(Agro.Properties.Resources.DocumentOpenError + " " + sPath); 
				}
			}
		}

		//добавление из Excel - родительский класс
		public virtual void AddFromExcel(params string[] CellValues)
		{
			//делаем начальное присвоение
			Name = CellValues[0];
            
			// The remark is optional and becomes empty when only one column was read.
			Comment = CellValues.Length > 1 ? CellValues[1] : "";
            
			//пытаемся добавить
			AddItem();			
		}

		//формат Excel-файла при импорте в системный справочник (сообщение)
		public virtual string ExcelFormatMessage
		{
			get
			{
				return "1 " + Agro.Properties.Resources.Column + " - " + Agro.Properties.Resources.NameRes.ToLower() 
					+ Environment.NewLine + "2 " + Agro.Properties.Resources.Column + " - " + Agro.Properties.Resources.Remark.ToLower()
					+ " ( " + Agro.Properties.Resources.Optional + ")";
			}
		}

		//число столбцов, необходимое для импорта справочника
		public virtual int ExcelColumnsDictionary
		{
			get
			{
				return 2;
			}
		}
		#endregion
	}
}
