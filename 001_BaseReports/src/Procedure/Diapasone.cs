/*
 * Holds a pair of integer bounds, begin and end, as public fields.
 */
namespace BaseReports.Procedure
{
    public class Diapasone
    {
        public int begin;
        public int end;
    }
}
