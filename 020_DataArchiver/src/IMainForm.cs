/*
 * Callbacks the archiver uses to report progress, block closing and signal completion.
 */
namespace DataArchiver
{
    public interface IMainForm
    {
        void WriteMessage(string Message);

        void LockForm();

        void UnLockForm();

        void ArchiverServiceWorkDone();
    }
}
