/*
 * Adds sorting to BindingList by sorting the underlying List<T> in place with PropertyComparer. It
 * records the property, direction and sorted flag that the Core properties report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TrackControl.General.Core
{
	/// <summary>
	/// Сортируемый список привязки данных
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool _isSorted;
		private ListSortDirection sortDirection;
		private PropertyDescriptor sortProperty;

		protected override bool IsSortedCore
		{
			get { return _isSorted; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return sortDirection; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return sortProperty; }
		}

		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
		{
			sortProperty = property;
			// If Items is not a List<T>, nothing is sorted and IsSortedCore becomes false, but the
			// property and direction are still recorded.
			var items = Items as List<T>;

			if (items != null)
			{
				var comparer = new PropertyComparer<T>(property, direction);
				items.Sort(comparer);

				_isSorted = true;
			}
			else
			{
				_isSorted = false;
			}

			ResetBindings();
			sortDirection = direction;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); // без этой команды таблица не обновляется
		}

		/// <summary>
		/// Only clears the flag; the items keep their current sorted order.
		/// </summary>
		protected override void RemoveSortCore()
		{
			_isSorted = false;
		}		
	}
}
