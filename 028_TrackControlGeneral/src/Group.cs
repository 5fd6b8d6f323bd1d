/*
 * Generic tree of named groups, where each group owns child groups and items of T. The aggregate
 * views AllGroups, AllItems and NameWithCounter are rebuilt by recursion on every read, so their
 * cost grows with the size of the subtree. Child groups can be added and removed publicly, while
 * items change only through derived classes. Parent is a plain property that AddGroup and
 * RemoveGroup never touch.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TrackControl.General.Properties;

namespace TrackControl.General
{
    public abstract class Group<T> : Entity
    {
        #region Fields

        private List<Group<T>> _ownGroups = new List<Group<T>>();
        private List<T> _ownItems = new List<T>();
        private string _name;
        private string _description;
        private object _tag;
        private Group<T> _parent;

        #endregion

        #region Accessors

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string NameWithCounter
        {
            get
            {
                // Counts items in the whole subtree: two own items plus three in a child give
                // "Name: 5".
                return String.Format("{0}: {1}", _name, this.AllItems.Count);
            }
        }
        
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public Group<T> Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public IList<Group<T>> OwnGroups
        {
            get { return _ownGroups.AsReadOnly(); }
        }

        public IList<Group<T>> AllGroups
        {
            get
            {
                List<Group<T>> groups = new List<Group<T>>();
                // Pre-order, depth-first: each child comes before its own descendants.
                _ownGroups.ForEach(group =>
                {
                    groups.Add(group);
                    groups.AddRange(group.AllGroups);
                });
                return groups.AsReadOnly();
            }
        }

        public IList<Group<T>> AllGroupsWithItems
        {
            get
            {
                List<Group<T>> groups = new List<Group<T>>();
                // Looks at direct children only, keeping those whose subtree holds at least one
                // item.
                _ownGroups.ForEach(group =>
                {
                    if (group.AllItems.Count > 0)
                    {
                        groups.Add(group);
                    }
                });
                return groups.AsReadOnly();
            }
        }

        public IList<T> OwnItems 
        {
            get { return _ownItems.AsReadOnly(); }
        }

        public IList<T> AllItems 
        {
            get
            {
                List<T> items = new List<T>();
                // Items from child subtrees come first, then this group's own items, so an item
                // held by two groups appears twice.
                _ownGroups.ForEach(group =>
                {
                    items.AddRange(group.AllItems);
                });
                items.AddRange(_ownItems);
                return items.AsReadOnly();
            }
        }

        #endregion

        #region Public methods

        public void AddGroup(Group<T> group)
        {
            // Duplicate adds are ignored, using List.Contains and therefore Equals.
            if (_ownGroups.Contains(group))
                return;

            _ownGroups.Add(group);
        }

        public void RemoveGroup(Group<T> group)
        {
            if (!_ownGroups.Contains(group))
                return;

            _ownGroups.Remove(group);
        }

        protected void AddItem(T item)
        {
            if (_ownItems.Contains(item))
                return;

            _ownItems.Add(item);
        }

        /// <summary>
        /// Returns the live internal list, unlike the read-only OwnItems, so changes made through
        /// it bypass the duplicate check in AddItem.
        /// </summary>
        public List<T> GetItem()
        {
            return _ownItems;
        }

        protected void RemoveItem(T item)
        {
            if (!_ownItems.Contains(item))
                return;

            _ownItems.Remove(item);
        }

        #endregion
    }
}
