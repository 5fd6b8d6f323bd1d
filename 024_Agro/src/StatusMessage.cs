/*
 * Callback that passes one status message string to its handler.
 */
namespace Agro
{
    public delegate void StatusMessage(string sMessage);
}
