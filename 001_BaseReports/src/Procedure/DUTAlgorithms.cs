namespace BaseReports.Procedure
{
    /// <summary>
    /// Алгоритмы датчиков расхода топлива, которые разбираются особо (= relationalgorithms.AlgorithmID)
    /// </summary>
    public enum DUTAlgorithms
    {
        FuelRate29 = 29
    }
}
