/*
 * Keeps an in-memory table of lost packet ranges, one row per pair of mobitel ID and begin server
 * packet ID, with the end packet ID as the value. AddRow replaces any row with the same key.
 * RemoveRow deletes by key. GetLastRange and GetLostRanges read rows back through DataTable filter
 * expressions built from the constants below. AddRow, RemoveRow and Clear each end with
 * AcceptChanges, so deleted rows leave the table and GetRowsCount sees only live rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

using RALRIRO.SrvKernel.AncillaryCommon;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvCommand;

namespace RALRIRO.TDataMngrLib.DataManagement.Cache
{
	internal class CacheLostData
	{
		/// <summary>
		/// These names serve both as column names and as identifiers inside the filter and Compute
		/// expressions, so renaming one changes both.
		/// </summary>
		internal const string MOBITELID_FIELD_NAME = "MobitelID";
		internal const string BEGINSRVPACKETID_FIELD_NAME = "BeginSrvPacketID";
		internal const string ENDSRVPACKETID_FIELD_NAME = "EndSrvPacketID";

		/// <summary>
		/// These are DataTable expression templates filled by String.Format, with numbers inserted
		/// unquoted; for example, EQUAL_EXPR with MobitelID and 7 gives "MobitelID=7".
		/// </summary>
		private const string MAX_EXPR = "MAX({0})";
		private const string EQUAL_EXPR = "{0}={1}";
		private const string WHERE_MOBITELID_BEGINSRVPACKETID = "MobitelID={0} AND BeginSrvPacketID={1}";


		#region Объявление переменных
		private DataTable lostDataTable;
		#endregion


		#region Конструктор
		internal CacheLostData()
		{
			lostDataTable = new DataTable();

			lostDataTable.Columns.AddRange(new DataColumn[]{
				new DataColumn(MOBITELID_FIELD_NAME, typeof(int)),
				new DataColumn(BEGINSRVPACKETID_FIELD_NAME, typeof(long)),
				new DataColumn(ENDSRVPACKETID_FIELD_NAME, typeof(long))							
			});
			// The composite key makes Rows.Add throw on a duplicate pair, which is why AddRow
			// removes any existing row first.
			lostDataTable.PrimaryKey = new DataColumn[] { lostDataTable.Columns[0], lostDataTable.Columns[1] };
		}
		#endregion


		#region Внутренние методы
		internal void AddRow(LostDataRange lostDataRange)
		{
			// Removing first turns the add into a replace for an existing key instead of a
			// constraint violation.
			internalRemove(lostDataRange.MobitelID, lostDataRange.BeginSrvPacketID);

			lostDataTable.Rows.Add(new object[]
			{
				lostDataRange.MobitelID, 
				lostDataRange.BeginSrvPacketID, 
				lostDataRange.EndSrvPacketID
			});

			// Commits the pending deletion and the new row together, so the deleted row is dropped
			// from Rows.
			lostDataTable.AcceptChanges();
		}

		/// <summary>
		/// Returns the range with the highest BeginSrvPacketID for the mobitel. For example, rows
		/// (5,100,150) and (5,300,320) give a MAX of 300, so (5,300,320) is returned with true;
		/// with no rows, every field is -1 and the result is false.
		/// </summary>
		internal bool GetLastRange(int mobitelID, out LostDataRange lostDataRange)
		{
			// Проверяем наличие в таблице любых пропусков
			object maxID = lostDataTable.Compute(String.Format(MAX_EXPR, BEGINSRVPACKETID_FIELD_NAME), String.Format(EQUAL_EXPR, MOBITELID_FIELD_NAME, mobitelID));

			// Compute returns DBNull when no row matches the filter, which means this mobitel has
			// no ranges.
			if (maxID != null && maxID.GetType() != typeof(DBNull))
			{
				// Если они есть, запрашиваем номер последнего между пропусками
				DataRow[] searchResultRows = lostDataTable.Select(String.Format(WHERE_MOBITELID_BEGINSRVPACKETID, mobitelID, maxID));
				if (searchResultRows.Length > 0)
				{
					// Если нашли результат, то возвращаем его
					lostDataRange.MobitelID = Convert.ToInt32(searchResultRows[0][MOBITELID_FIELD_NAME]);
					lostDataRange.BeginSrvPacketID = Convert.ToInt64(searchResultRows[0][BEGINSRVPACKETID_FIELD_NAME]);
					lostDataRange.EndSrvPacketID = Convert.ToInt64(searchResultRows[0][ENDSRVPACKETID_FIELD_NAME]);
					return true;
				}
			}

			// Если нет, то дополнение по пропущенным пакетам не требуется
			lostDataRange.MobitelID = -1;
			lostDataRange.BeginSrvPacketID = -1;
			lostDataRange.EndSrvPacketID = -1;
			return false;
		}

		/// <summary>
		/// Select's sort argument orders the result by ascending BeginSrvPacketID, and a mobitel
		/// without rows yields an empty list. LostDataRange has its fields assigned without
		/// construction, so it is a struct, and each Add stores its own copy of the reused local.
		/// </summary>
		internal List<LostDataRange> GetLostRanges(int mobitelID)
		{
			List<LostDataRange> lostRanges = new List<LostDataRange>();

			DataRow[] rows = lostDataTable.Select(String.Format(EQUAL_EXPR, MOBITELID_FIELD_NAME, mobitelID),
				BEGINSRVPACKETID_FIELD_NAME);
			LostDataRange lostDataRange;

			foreach (DataRow row in rows)
			{
				lostDataRange.MobitelID = Convert.ToInt32(row[MOBITELID_FIELD_NAME]);
				lostDataRange.BeginSrvPacketID = Convert.ToInt64(row[BEGINSRVPACKETID_FIELD_NAME]);
				lostDataRange.EndSrvPacketID = Convert.ToInt64(row[ENDSRVPACKETID_FIELD_NAME]);
				lostRanges.Add(lostDataRange);
			}

			return lostRanges;
		}

		/// <summary>
		/// Removing a key that is not present does nothing.
		/// </summary>
		internal void RemoveRow(int mobitelID, long beginSrvPacketID)
		{
			internalRemove(mobitelID, beginSrvPacketID);
			lostDataTable.AcceptChanges();
		}
		/// <summary>
		/// Only marks rows as Deleted; callers must call AcceptChanges afterwards. The primary key
		/// allows at most one match.
		/// </summary>
		private void internalRemove(int mobitelID, long beginSrvPacketID)
		{
			DataRow[] rows = lostDataTable.Select(String.Format(WHERE_MOBITELID_BEGINSRVPACKETID, mobitelID, beginSrvPacketID));

			foreach (DataRow row in rows)
			{
				row.Delete();
			}
		}

		internal void Clear()
		{
			lostDataTable.Clear();
			lostDataTable.AcceptChanges();
		}

		internal int GetRowsCount()
		{
			return lostDataTable.Rows.Count;
		}
		#endregion
	}
}
