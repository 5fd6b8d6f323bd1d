/*
 * Holds the state shared by the import wizard's steps: the MIF and MID readers, the chosen name
 * column, the default name and counter, the collected zones and the target group. Steps may call
 * SetView and OnHideSelected from thread-pool threads, so both marshal their work onto the host
 * control's thread through Invoke. GetName consumes one MID line per call, so names line up with
 * MIF objects only when it is called once per object, in file order. Reset restores the starting
 * values and is also run by the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Мастер импорта зон на странице зон: шаги показывают свои виды в панели страницы (в ее потоке)
    /// </summary>
    public class ImportController : IController
    {
        private readonly Control _host;
        private readonly IZonesManager _manager;
        private readonly List<IZone> _zones = new List<IZone>();
        private StreamReader _mifReader;
        private StreamReader _midReader;
        private string _defaultName;
        /// <summary>
        /// Incremented on every GetName call, including calls answered from the MID file, so a
        /// default name carries the object's ordinal.
        /// </summary>
        private int _counter;

        public ImportController(Control host, IZonesManager manager)
        {
            if (host == null) throw new ArgumentNullException("host");
            if (manager == null) throw new ArgumentNullException("manager");
            _host = host;
            _manager = manager;
            // Needs _manager already assigned, because Reset sets TargetGroup to the manager's
            // root group.
            Reset();
        }

        /// <summary>Зоны сохранены в БД (страница перечитывает дерево)</summary>
        public bool Zones_created { get; set; }

        /// <summary>Мастер закрыт</summary>
        public event Action Hidden;

        public void Reset()
        {
            closeStreams();
            _zones.Clear();
            NameColumn = -1;
            _counter = 0;
            _defaultName = Resources.ImportMIFDefaultNameZone;
            TargetGroup = _manager.Root;
        }

        public void SetView(Control view)
        {
            MethodInvoker show = () =>
            {
                // The child list is copied first because setting Parent to null removes a control
                // from _host.Controls, which would change the collection during enumeration; the
                // incoming view is skipped so showing it again does not detach it.
                foreach (Control old in new List<Control>(_host.Controls.Cast<Control>()))
                    if (old != view) old.Parent = null;
                view.Dock = DockStyle.Fill;
                view.Parent = _host;
                _host.Visible = true;
                _host.BringToFront();
            };
            if (_host.InvokeRequired) _host.Invoke(show);
            else show();
        }

        public void OnHideSelected()
        {
            MethodInvoker hide = () =>
            {
                _host.Visible = false;
                // Copied to a local so a handler removed between the null check and the call
                // cannot cause a null invocation.
                Action handler = Hidden;
                if (handler != null) handler();
            };
            if (_host.InvokeRequired) _host.Invoke(hide);
            else hide();
        }

        public FileStream MIFStream
        {
            get { return _mifReader == null ? null : (FileStream)_mifReader.BaseStream; }
            // Wraps the stream in a reader using Encoding.Default; the getter returns that
            // reader's base stream, or null when no reader is set.
            set { _mifReader = value == null ? null : new StreamReader(value, Encoding.Default); }
        }

        public StreamReader MIFReader
        {
            get { return _mifReader; }
        }

        public FileStream MIDStream
        {
            get { return _midReader == null ? null : (FileStream)_midReader.BaseStream; }
            set { _midReader = value == null ? null : new StreamReader(value, Encoding.Default); }
        }

        public int NameColumn { get; set; }

        /// <summary>
        /// Имя следующего объекта: значение выбранной колонки его строки MID-файла, иначе имя по умолчанию с номером
        /// </summary>
        public string GetName()
        {
            _counter++;
            if (NameColumn >= 0 && _midReader != null)
            {
                string line = _midReader.ReadLine();
                if (line != null)
                {
                    string[] values = splitMid(line);
                    if (NameColumn < values.Length && values[NameColumn].Length > 0)
                        return values[NameColumn];
                }
            }
            // Example: on the third call with default name X, this yields X 3.
            return String.Format("{0} {1}", _defaultName, _counter);
        }

        public void SetError(FileTrouble trouble)
        {
            IState state = new BadMIFState(this, trouble);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        public string DefaultName
        {
            get { return _defaultName; }
        }

        public void SetName(string name)
        {
            _defaultName = name;
            // Setting a name switches GetName back to numbered default names, so the MID file is
            // no longer read.
            NameColumn = -1;
        }

        public IList<IZone> Zones
        {
            get { return _zones; }
        }

        public IZonesManager Manager
        {
            get { return _manager; }
        }

        public ZonesGroup TargetGroup { get; set; }

        private void closeStreams()
        {
            if (_mifReader != null) _mifReader.Dispose();
            if (_midReader != null) _midReader.Dispose();
            _mifReader = null;
            _midReader = null;
        }

        /// <summary>Значения строки MID: через запятую, текст в кавычках</summary>
        private static string[] splitMid(string line)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            foreach (char c in line)
            {
                // Quote characters are dropped and only toggle whether commas count as separators.
                if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    values.Add(value.ToString().Trim());
                    value.Length = 0;
                }
                else value.Append(c);
            }
            // The last value is added after the loop, so an empty line yields one empty value and
            // a trailing comma yields a trailing empty value.
            values.Add(value.ToString().Trim());
            return values.ToArray();
        }
    }
}
