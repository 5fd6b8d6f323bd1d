namespace Agro
{
    /// <summary>
    /// Общие константы модуля
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// Площадь зоны, га, выше которой растр обработки строится в крупном масштабе
        /// </summary>
        public const double MAX_SQ_FOR_CHANGE_KF = 1000;

        /// <summary>
        /// Масштаб растра обработки поля (пикселей на метр)
        /// </summary>
        public const double SCALE_WORK = 1;

        /// <summary>
        /// Масштаб растра обработки большого поля (пикселей на метр)
        /// </summary>
        public const double SCALE_BIG_ZONE = 0.25;

        /// <summary>
        /// Модуль МАРШРУТЫ в демо-режиме (1: не больше 100 маршрутных листов), пока ключ HASP не подтвердил лицензию
        /// </summary>
        public static int g_ROUTE = TrackControl.General.Services.HaspService.State == TrackControl.General.Core.HaspState.OK ? 0 : 1;
    }
}
