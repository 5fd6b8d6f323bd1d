namespace Kernel.Entities
{
    /// <summary>
    /// Строка состояния окна: сообщение и индикатор хода обработки
    /// </summary>
    public interface IStatusBar
    {
        void WriteMessage(string message);

        void SetProgressBarMaxValue(int maxValue);

        void IncProgressBarValue();

        void ResetProgressBarValue();
    }
}
