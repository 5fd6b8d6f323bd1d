/*
 * Advances the shared MIF reader, from wherever the previous step left it, to a line that reads
 * DATA in any letter case and with any surrounding whitespace, then queues GeometryState on the
 * thread pool; reaching the end of the stream first reports WrongFormat.
 */
using System;
using System.Threading;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Пропускает заголовок MIF-файла до секции DATA, за которой идут объекты
    /// </summary>
    public class DataState : IState
    {
        IController _controller;

        public DataState(IController controller)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            _controller = controller;
        }

        public void Activate()
        {
            var reader = _controller.MIFReader;
            while (reader.Peek() >= 0)
            {
                if (reader.ReadLine().Trim().ToUpper() == "DATA")
                {
                    IState state = new GeometryState(_controller);
                    WaitCallback stateActivation = obj => ((IState)obj).Activate();
                    ThreadPool.QueueUserWorkItem(stateActivation, state);
                    return;
                }
            }
            // Reached only when no DATA line appears before the end of the stream.
            _controller.SetError(FileTrouble.WrongFormat);
        }
    }
}
