using System;

namespace Kernel
{
    /// <summary>
    /// Сообщения об ошибках
    /// </summary>
    public static class ErrorMessages
    {
        public const String ERROR_LOG = "ОШИБКА: {0}";
        /// <summary>
        /// Ends with a space so the cause can be appended directly.
        /// </summary>
        public const String ERROR_CREATE_DSMANAGER = "Менеджер данных не создан: ";
        /// <summary>
        /// Создание директории
        /// </summary>
        public const string ERROR_FOLDER_CREATE = "Не возможно создать директорию {0}. \r\n";
    }
}
