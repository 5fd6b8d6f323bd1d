/*
 * Immutable description of one popup menu entry: caption, image, the action to run with a target
 * of type T, and whether a group begins at this entry. All values are fixed by the constructor.
 */
using System;
using System.Drawing;

namespace TrackControl.General
{
    public class PopupMenuItem<T>
    {
        private string _caption;
        private Image _image;
        private Action<T> _action;
        private bool _beginGroup;

        public string Caption
        {
            get { return _caption; }
        }

        public Image Image
        {
            get { return _image; }
        }

        public Action<T> Action
        {
            get { return _action; }
        }

        public bool BeginGroup
        {
            get { return _beginGroup; }
        }

        public PopupMenuItem(string caption, Image image, Action<T> action, bool beginGroup)
        {
            _caption = caption;
            _image = image;
            _action = action;
            _beginGroup = beginGroup;
        }
    }
}
