/*
 * Server kinds picked by the ServerType setting; unrecognised text falls back to MySQL.
 */
namespace Kernel {
    public enum DBServerType : int {
        MySQL = 0,
        MSSQL = 1,
    }
}
