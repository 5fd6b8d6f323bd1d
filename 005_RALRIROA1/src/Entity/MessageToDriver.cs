/*
 * A text message for the driver. Text starts as an empty string, and Validate accepts at most 79
 * characters, reporting A1_9 otherwise.
 */
using System;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Текстовое сообщение для водителя.
    /// </summary>
    public class MessageToDriver : CommonDescription
    {

        private String text;

        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        public MessageToDriver()
        {
            this.text = "";
        }

        public override bool Validate(out String errorMessage)
        {
            errorMessage = string.Empty;
            // Length counts UTF-16 characters, so 79 passes and 80 fails. A null Text assigned
            // through the property throws here.
            if (Text.Length > 79)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "Text(Текстовое сообщение)", 
                                             "MessageToDriver(Текстовое сообщение для водителя)",
                                             79);
                return false;
            }
            return true;        
        }

    }
}
