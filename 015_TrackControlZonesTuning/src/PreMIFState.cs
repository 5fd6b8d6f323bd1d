/*
 * First file step: opens the chosen MIF file through the controller, reads the column names from
 * its header and queues PreMIDState with them. Each failure goes to SetError with its own
 * FileTrouble and ends Activate at once. The reader is left just after the column list, which is
 * where DataState later resumes reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Открывает выбранный MIF-файл и читает из заголовка названия колонок (Columns n)
    /// </summary>
    public class PreMIFState : IState
    {
        IController _controller;
        string _path;

        public PreMIFState(IController controller, string path)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            _controller = controller;
            _path = path;
        }

        public void Activate()
        {
            if (!File.Exists(_path))
            {
                _controller.SetError(FileTrouble.NotFound);
                return;
            }
            try
            {
                // Assigning MIFStream makes the controller wrap the stream in its MIF reader,
                // which readColumns and the later steps share.
                _controller.MIFStream = new FileStream(_path, FileMode.Open, FileAccess.Read);
            }
            catch (UnauthorizedAccessException)
            {
                _controller.SetError(FileTrouble.AccessDenied);
                return;
            }
            catch (Exception)
            {
                _controller.SetError(FileTrouble.Unknown);
                return;
            }
            if (_controller.MIFStream.Length == 0L)
            {
                _controller.SetError(FileTrouble.Empty);
                return;
            }

            string[] columns = readColumns(_controller.MIFReader);
            if (columns == null)
            {
                _controller.SetError(FileTrouble.WrongFormat);
                return;
            }

            IState state = new PreMIDState(_controller, columns);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        /// <summary>Названия колонок; null, если заголовок их не содержит</summary>
        private static string[] readColumns(StreamReader reader)
        {
            while (reader.Peek() >= 0)
            {
                string line = reader.ReadLine().Trim();
                if (!line.ToUpper().StartsWith("COLUMNS")) continue;

                int count;
                // The count is the text after the seven letters of COLUMNS; text that is not a
                // number makes the header invalid.
                if (!int.TryParse(line.Substring(7).Trim(), out count)) return null;
                List<string> columns = new List<string>(count);
                for (int i = 0; i < count && reader.Peek() >= 0; i++)
                {
                    string column = reader.ReadLine().Trim();
                    int space = column.IndexOfAny(new[] { ' ', '\t' });
                    // Only the first word is kept as the name. Example: after Columns 2, the lines
                    // Name Char(30) and Id Integer give Name and Id; a file that ends early yields
                    // fewer names than the count.
                    columns.Add(space < 0 ? column : column.Substring(0, space));
                }
                return columns.ToArray();
            }
            return null;
        }
    }
}
