/*
 * Sub-report contract with one method, Init, which takes an integer Id_main.
 */
namespace Agro.XtraReports
{
    public interface ISubReport
    {
        void Init(int Id_main);
    }
}
