/*
 * Scans the controller's MIF reader line by line for the next geometry object and hands control to
 * the state that fits it. Blank lines are skipped, and other lines are trimmed and upper-cased, so
 * keywords match whatever their case or indentation. A REGION line is parsed for its count, and a
 * RegionsState is queued with that count and a name from GetName. The other object keywords only
 * call GetName. When the reader runs out without a region, a CompletedState is queued instead, and
 * each next state is activated on the thread pool.
 */
using System;
using System.Threading;
namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Реализует состояние считывания геометрии из MIF-файла.
    /// </summary>
    public class GeometryState : IState
    {
        #region Fields

        IController _controller;

        #endregion

        /// <summary>
        /// Конструктор. Инициализирует объекты.
        /// </summary>
        /// <param name="controller">Ссылка на класс, который контроллирует работу визарда.</param>
        /// 
        public GeometryState(IController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            _controller = controller;
        }

        #region IState Members

        /// <summary>
        /// Активирует состояние.
        /// </summary>
        /// 
        public void Activate()
        {
            var reader = _controller.MIFReader;

            // Peek returns -1 at the end of the stream, which ends the loop and leads to
            // handleFinish.
            while (reader.Peek() >= 0)
            {
                var mifLine = reader.ReadLine().Trim().ToUpper();

                if (mifLine.Length == 0)
                {
                    continue;
                }

                if (mifLine.StartsWith("POINT ")
                    || mifLine.StartsWith("LINE")
                    || mifLine.StartsWith("PLINE ")
                    || mifLine.StartsWith("ARC")
                    || mifLine.StartsWith("TEXT")
                    || mifLine.StartsWith("RECT")
                    || mifLine.StartsWith("ROUNDRECT")
                    || mifLine.StartsWith("ELLIPSE")
                    || mifLine.StartsWith("MULTIPOINT")
                    || mifLine.StartsWith("NONE"))
                {
                    // Non-region objects get no further handling, but GetName is still called
                    // here, so it is called once for every matched object line, region or not.
                    _controller.GetName();
                }
                else if (mifLine.StartsWith("REGION "))
                {
                    handleRegion(mifLine, _controller.GetName());
                    // Returning here skips handleFinish and leaves the rest of the file unread by
                    // this state; the queued RegionsState takes over.
                    return;
                }
            }

            handleFinish();
        }

        #endregion

        private void handleRegion(string line, string name)
        {
            // Example: "REGION  3" becomes "3" after the replace and trim, so peaksCount is 3; a
            // line such as "REGION A" fails TryParse and is reported as WrongFormat.
            line = line.Replace("REGION ", "");
            line = line.Trim();

            var peaksCount = 0;
            if (int.TryParse(line, out peaksCount))
            {
                IState state = new RegionsState(_controller, peaksCount, name);
                WaitCallback stateActivation = obj => ((IState)obj).Activate();
                ThreadPool.QueueUserWorkItem(stateActivation, state);
            }
            else
            {
                _controller.SetError(FileTrouble.WrongFormat);
            }
        }

        private void handleFinish()
        {
            IState state = new CompletedState(_controller);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }
    }
}
