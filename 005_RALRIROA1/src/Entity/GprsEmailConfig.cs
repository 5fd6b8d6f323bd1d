/*
 * Holds SMTP and POP3 server, login and password strings. The constructor sets each field to an
 * empty string so that Validate can read Length on a fresh object. Validate checks the fields in
 * declaration order against widths of 25, 10, 10, 25, 10 and 10, the same widths the decoder reads
 * for this message. It stops at the first field that is too long and reports A1_9 with that
 * field's name and limit. The setters accept null, and a null field makes Validate throw
 * NullReferenceException when it reads Length.
 */
using System;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Сообщение, включающее настройки Email GPRS.
    /// </summary>
    public class GprsEmailConfig : CommonDescription
    {
        private String smtpServer;

        /// <summary>
        /// Адрес SMTP сервера.
        /// </summary>
        public String SmtpServer
        {
            get { return smtpServer; }
            set { smtpServer = value; }
        }

        private String smtpLogin;

        /// <summary>
        /// SMTP логин. 
        /// </summary>
        public String SmtpLogin
        {
            get { return smtpLogin; }
            set { smtpLogin = value; }
        }

        private String smtpPassword;

        /// <summary>
        /// SMTP пароль.
        /// </summary>
        public String SmtpPassword
        {
            get { return smtpPassword; }
            set { smtpPassword = value; }
        }

        private String pop3Server;

        /// <summary>
        /// Адрес POP3-сервера.
        /// </summary>
        public String Pop3Server
        {
            get { return pop3Server; }
            set { pop3Server = value; }
        }

        private String pop3Login;

        /// <summary>
        /// POP3 логин.
        /// </summary>
        public String Pop3Login
        {
            get { return pop3Login; }
            set { pop3Login = value; }
        }

        private String pop3Password;

        /// <summary>
        /// POP3 пароль.
        /// </summary>
        public String Pop3Password
        {
            get { return pop3Password; }
            set { pop3Password = value; }
        }

        /// <summary>
        /// The empty strings make a new object valid without any setter being called.
        /// </summary>
        public GprsEmailConfig()
        {
            smtpServer = "";
            smtpLogin = "";
            smtpPassword = "";
            pop3Server = "";
            pop3Login = "";
            pop3Password = "";
        }
        
        public override bool Validate(out String errorMessage)
        {
            errorMessage = string.Empty;
            // Length counts UTF-16 characters, not encoded bytes. A 25-character server passes and
            // a 26-character one fails.
            if (smtpServer.Length > 25)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "smtpServer(SMTP сервер)",
                                             "GprsEmailConfig(Настройки Email GPRS)", 25);
                return false;
            }
            // Logins and passwords are limited to 10 characters each, so an 11-character SMTP
            // login is rejected here before any later field is checked.
            if (smtpLogin.Length > 10)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "smtpLogin(SMTP логин)",
                             "GprsEmailConfig(Настройки Email GPRS)", 10);
                return false;
            }
            if (smtpPassword.Length > 10)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "smtpPassword(SMTP пароль)",
                                             "GprsEmailConfig(Настройки Email GPRS)", 10);
                return false;
            }
            // The POP3 server has the same 25-character limit as the SMTP server.
            if (pop3Server.Length > 25)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "pop3Server(POP3 сервер)",
                                             "GprsEmailConfig(Настройки Email GPRS)", 25);
                return false;
            }
            if (pop3Login.Length > 10)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "pop3Login(POP3 логин)",
                                             "GprsEmailConfig(Настройки Email GPRS)", 10);
                return false;
            }
            if (pop3Password.Length > 10)
            {
                errorMessage = String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.", "pop3Password(POP3 пароль)",
                                             "GprsEmailConfig(Настройки Email GPRS)", 10);
                return false;
            }
            // Reaching this line means all six fields fit their widths. Their content is not
            // checked.
            return true;
        }
 
    }
}
