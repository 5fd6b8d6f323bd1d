/*
 * Callback that receives an integer value for a progress bar.
 */
namespace Agro
{
    public delegate void ProgressBarValue(int iValue);
}
