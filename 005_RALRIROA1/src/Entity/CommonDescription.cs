using System;
using System.Text;
using System.Reflection;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Общий класса содержащий информацию о команде.
    /// </summary>
    public class CommonDescription
    {

        /// <summary>
        /// Empty string after construction, so callers can read it without a null check; Decoder
        /// overwrites it with the four id bytes converted by Level1Converter.
        /// </summary>
        private String shortID;

        /// <summary>
        /// Идентификатор терека. Первые 4 байта со смещением 3.
        /// </summary>
        public String ShortID
        {
            get { return shortID; }
            set { shortID = value; }
        }

        /// <summary>
        /// Never set by the decoder; stays zero unless a caller assigns it.
        /// </summary>
        private Int32 mobitelID;

        /// <summary>
        /// MobitelID - соответствует полю номер телефона Мобител.
        /// </summary>
        public Int32 MobitelID
        {
            get { return mobitelID; }
            set { mobitelID = value; }
        }

        private UInt16 messageID;

        /// <summary>
        /// Идентификатор сообщения.
        /// </summary>
        public UInt16 MessageID
        {
            get { return messageID; }
            set { messageID = value; }
        }

        private CommandDescriptor commandID;

        /// <summary>
        /// Идентификатор команды.
        /// </summary>
        public CommandDescriptor CommandID
        {
            get { return commandID; }
            set { commandID = value; }
        }

        private byte[] source;

        /// <summary>
        /// Исходное сообщение.
        /// </summary>
         public byte[] Source
        {
            get { return source; }
            set { source = value; }
        }

        private String message;

        /// <summary>
        /// Сообщение в строковом представлении.
        /// </summary>
        public String Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CommonDescription()
        {
            // Unknown until the decoder assigns the real command byte, so an object built by hand
            // reports no command.
            commandID = CommandDescriptor.Unknown;
            shortID = "";
            message = "";
        }
        
         /// <summary>
        /// Получение информации об объекте.
        /// </summary>
        /// <returns>Подробная информация об объекте.</returns>
        public virtual String GetDebugInfo()
        {
            // Lists every public property by reflection, so a property added in a subclass appears
            // here with no change; a property that throws on get makes this method throw too.
            StringBuilder stb = new StringBuilder();
            stb.Append("Информация об объекте типа: " + this.GetType().Name + ".\r\n");
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                stb.Append(pi.Name).Append(": ");
                // GetValue on a null property appends nothing, and arrays or lists print only
                // their type name, not their contents.
                stb.Append(pi.GetValue(this, null)).Append("; ");
            }
            return stb.ToString();
        }

        /// <summary>
        /// Проверка корректности введенных данных.
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке.</param>
        /// <returns>False - данные некорретные, True - корректные.</returns>
        public virtual bool Validate(out String errorMessage)
        {
                // Subclasses without an override throw here, so callers must only call Validate on
                // types that override it.
                throw new NotImplementedException("Not emplemented yet");
        }
     }
}
