/*
 * Wraps the icon used to draw a group and refuses a null icon. The constructor also goes through
 * the checking setter.
 */
using System;
using System.Drawing;
using TrackControl.General.Core;
using TrackControl.General.Properties;

namespace TrackControl.General
{
    public class GroupStyle
    {
        private Image _icon;

        public GroupStyle(Image icon)
        {
            Icon = icon;
        }

        public Image Icon
        {
            get { return _icon; }
            set
            {
                if (value == null)
                    throw new Exception("Style icon for group must be not-NULL");

                _icon = value;
            }
        }

        /// <summary>
        /// Each read builds a new instance, so callers never share or alter a common style object.
        /// </summary>
        public static GroupStyle Empty
        {
            get { return new GroupStyle(Resources.Folder); }
        }

        public static GroupStyle RootStyle
        {
            get { return new GroupStyle(Resources.FoldersStack); }
        }
    }
}
