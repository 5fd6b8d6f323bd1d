using System.Collections.Generic;
using System.Windows.Forms;

namespace Kernel.Entities
{
    /// <summary>
    /// Ядро администратора архивов: восстановление архивов и удаление восстановленных данных
    /// </summary>
    public interface IArchiveAdmin
    {
        void Restore(List<DataGridViewRow> selectedRows);

        void DeleteRestoredData(List<DataGridViewRow> selectedRows);
    }
}
