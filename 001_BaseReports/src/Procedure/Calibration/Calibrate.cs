using System;
using System.Collections.Generic;

namespace BaseReports.Procedure.Calibration
{
    /// <summary>
    /// Тарировочный коэффициент: от показания датчика (ключ таблицы) и выше
    /// значение пользователя = K * показание + b
    /// </summary>
    public struct Coefficient
    {
        public double User;
        public double K;
        public double b;
    }

    /// <summary>
    /// Алгоритмы датчиков, которые разбирает текущее состояние Т/С (= relationalgorithms.AlgorithmID)
    /// </summary>
    public enum Algorithms
    {
        Driver = 13,
        Aggregate = 14,
        FuelSensor = 15,
        Locator = 26,
        UPI = 33,
        DigitalWithHighZero = 34
    }

    /// <summary>
    /// Тарировка датчика: поле бит из 64-битного значения датчиков (Sensor1 - старший байт,
    /// как в dataview), умноженное на k и сдвинутое на b, затем пересчитанное по строке таблицы
    /// с ближайшим не большим показанием
    /// </summary>
    public class Calibrate
    {
        private readonly SortedList<double, Coefficient> _collection = new SortedList<double, Coefficient>();

        /// <summary>
        /// Таблица тарировки: показание датчика -> коэффициент
        /// </summary>
        public SortedList<double, Coefficient> Collection
        {
            get { return _collection; }
        }

        /// <summary>
        /// Поле длиной length бит с бита startBit
        /// </summary>
        public static ulong ulongSector(ulong sensors, int length, int startBit)
        {
            ulong value = sensors >> startBit;
            return length >= 64 ? value : value & ((1UL << length) - 1);
        }

        /// <summary>
        /// То же по байтам точки (BitConverter.GetBytes значения датчиков)
        /// </summary>
        public static ulong ulongSector(byte[] sensors, int length, int startBit)
        {
            return ulongSector(ToUlong(sensors), length, startBit);
        }

        public double GetUserValue(byte[] sensors, int length, int startBit, double k)
        {
            return GetUserValue(ToUlong(sensors), length, startBit, k, 0, false);
        }

        public double GetUserValue(byte[] sensors, int length, int startBit, double k, double b, bool signed)
        {
            return GetUserValue(ToUlong(sensors), length, startBit, k, b, signed);
        }

        public double GetUserValue(ulong sensors, int length, int startBit, double k)
        {
            return GetUserValue(sensors, length, startBit, k, 0, false);
        }

        public double GetUserValue(ulong sensors, int length, int startBit, double k, double b, bool signed)
        {
            ulong field = ulongSector(sensors, length, startBit);
            double raw = field;
            // со знаком: старший бит поля - знак (дополнительный код)
            if (signed && length > 0 && length < 64 && (field >> (length - 1)) != 0)
                raw = (double)field - Math.Pow(2, length);
            return ByTable(raw * k + b);
        }

        /// <summary>
        /// Цифровой датчик, у которого все единицы в поле означают ноль
        /// </summary>
        public double GetUserValueSuppressHighZero(byte[] sensors, int length, int startBit, double k, double b, bool signed)
        {
            ulong field = ulongSector(sensors, length, startBit);
            if (length < 64 && field == (1UL << length) - 1)
                return 0;
            return GetUserValue(sensors, length, startBit, k, b, signed);
        }

        private double ByTable(double value)
        {
            if (_collection.Count == 0)
                return value;
            IList<double> keys = _collection.Keys;
            int index = 0;
            for (int i = 0; i < keys.Count && keys[i] <= value; i++)
                index = i;
            Coefficient c = _collection.Values[index];
            return c.K * value + c.b;
        }

        private static ulong ToUlong(byte[] sensors)
        {
            if (sensors == null)
                return 0;
            byte[] full = new byte[8];
            Array.Copy(sensors, full, Math.Min(8, sensors.Length));
            return BitConverter.ToUInt64(full, 0);
        }
    }
}
