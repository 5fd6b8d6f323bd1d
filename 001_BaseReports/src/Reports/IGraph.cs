using System;
using System.Drawing;

namespace TrackControl.Reports.Graph
{
    /// <summary>
    /// График отчетов: ось времени, кривые слева (L) и справа (R), ключ кривой - её имя,
    /// вид алгоритма - метка кривой
    /// </summary>
    public interface IGraph
    {
        /// <summary>
        /// Видимость кривой: -1 - такой кривой нет, 0 - скрыта, 1 - показана
        /// </summary>
        int SeriesIsShow(string name);

        void ClearSeries();
        void ClearGraphZoom();
        void ClearRegion();
        void ClearLabel();

        void AddSeriesL(string name, Color color, double[] values, DateTime[] time, AlgorithmType type);
        void AddSeriesL(string name, Color color, double[] values, DateTime[] time, AlgorithmType type, bool shown);
        void AddSeriesR(string name, Color color, double[] values, DateTime[] time, AlgorithmType type);
        void AddSeriesR(string name, Color color, double[] values, DateTime[] time, AlgorithmType type, bool shown);
        void AddSeriesR(string name, Color color, float[] values, DateTime[] time, AlgorithmType type, bool shown);

        /// <summary>
        /// Показать добавленные кривые под заголовком
        /// </summary>
        void ShowSeries(string title);

        void AddTimeRegion(DateTime begin, DateTime end);
        void AddDangerRegion(DateTime begin, DateTime end, Color color);
        void AddLabel(DateTime time, double beginValue, double pointValue, string text, Color color);

        /// <summary>
        /// Масштаб по выделенным областям
        /// </summary>
        void SellectZoom();
    }
}
