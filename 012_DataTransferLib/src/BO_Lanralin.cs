using TransitServisLib;
using System;
using System.Collections.Generic;

namespace DataTransferLib
{
    /// <summary>
    /// Модифицированная сессия телетрека
    /// </summary>
    public class BO_Lanralin : ConnectionInfo
    {
        /// <summary>
        /// This guards lstCmd only in AddNewCmdToList. The other fields and lists here are not
        /// locked by this class.
        /// </summary>
        protected object locker = new object();

        int id_lanralin;
        public int ID_Lanralin
        {
            get { return id_lanralin; }
            set { id_lanralin = value; }
        }

        string loginTT = "";
        public string LoginTT
        {
            get { return loginTT; }
            set { loginTT = value; }
        }

        string passwordTT = "";
        public string PasswordTT
        {
            get { return passwordTT; }
            set { passwordTT = value; }
        }

        /// <summary>
        /// The field is public as well as the property, so code can bypass the property.
        /// </summary>
        public bool inNetwork;
        public bool InNetwork
        {
            get
            {
                return inNetwork;
            }
            set
            {
                inNetwork = value;
            }
        }
        int attemptToUpgradeTT;
        public int AttemptToUpgradeTT
        {
            get
            {
                // Every read decrements the stored value. Reading the property twice lowers the
                // count by two, and a debugger watch counts as a read.
                return attemptToUpgradeTT = attemptToUpgradeTT - 1;
            }

            set
            {
                attemptToUpgradeTT = value;
            }
        }

        /// <summary>
        ///Список команд для ТТ, которые ожидают отправки 
        /// </summary>
        public List<Int32> lstCmd = new List<Int32>();
        /// <summary>
        /// Cимуляция последовательного по id_lanralin добавления id_cmdInClDB в L_Cmd устройства
        /// </summary>
        /// <param name="idCmd"> idCmd </param>
        public void AddNewCmdToList(Int32 idCmd)
        {
            lock (this.locker)
            {
                this.lstCmd.Add(idCmd);
            }
        }

        /// <summary>
        /// Владельцы данного ТТ,
        /// </summary>
        public List<Int32> lst_owners = new List<int>();

        /// <summary>
        /// Идентификатор сессии авторизации на сервере
        /// </summary>
        private int id_session;
        public int ID_Session
        {
            get { return id_session; }
            set { id_session = value; }
        }

        /// <summary>
        /// Последняя сформированная А1
        /// </summary>
        public LastSendingPacket lastOutPacketA1;

        /// <summary>
        /// Список неподтвержденных сообщений для ТТ
        /// </summary>
        public List<byte[]> upgradeTT = new List<byte[]>();
    }
}
