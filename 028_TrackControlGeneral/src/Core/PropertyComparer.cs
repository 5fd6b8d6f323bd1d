/*
 * Sorts items by one property's value. Compare reads that property from both items through the
 * descriptor, orders the two values with the default non-generic comparer, and flips the sign for
 * descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace TrackControl.General.Core
{
    /// <summary>
    /// Сравнение элементов по значению свойства в заданном направлении (для SortableBindingList)
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private readonly PropertyDescriptor _property;
        private readonly ListSortDirection _direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        public int Compare(T x, T y)
        {
            int result = Comparer.Default.Compare(_property.GetValue(x), _property.GetValue(y));
            // Negating the result reverses the order: values 3 and 5 give a negative result for
            // ascending and a positive one for descending.
            return _direction == ListSortDirection.Ascending ? result : -result;
        }
    }
}
