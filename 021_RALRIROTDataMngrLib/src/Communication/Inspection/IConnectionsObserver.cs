namespace RALRIRO.TDataMngrLib.Communication.Inspection
{
    /// <summary>
    /// Интерфейс объекта наблюдения за доступностью соединений.
    /// </summary>
    internal interface IConnectionsObserver
    {
        /// <summary>
        /// Наблюдает за доступностью соединений.
        /// </summary>
        void Observe();

        /// <summary>
        /// Завершение наблюдения.
        /// </summary>
        void StopObserve();

        /// <summary>
        /// Выполняется ли в данный момент наблюдение.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// Запись результата соединения с сервером.
        /// </summary>
        /// <param name="isOk">Результат соединения.</param>
        void SetSrvConnectionResult(bool isOk);
    }
}
