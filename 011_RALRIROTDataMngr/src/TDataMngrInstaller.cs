/*
 * Registers the TDataMngr Windows service for installation, running under LocalSystem with
 * automatic start and a description. The constructor first builds the process and service
 * installers, then reads the service's XML settings file and uses its ServiceName in place of the
 * default when that value is non-empty; a missing settings file throws, so the installer cannot be
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.ServiceProcess;
using System.Xml.Serialization;

using RALRIRO.SrvKernel;

namespace RALRIRO.TDataMngr
{
    /// <summary>
    /// Класс установщика сервиса TDataMngr.
    /// </summary>
    [RunInstaller(true)]
    public class TDataMngrInstaller : Installer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private ServiceProcessInstaller TDataMngrServiceProcessInstaller;
        private ServiceInstaller serviceInstaller;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TDataMngrServiceProcessInstaller = new ServiceProcessInstaller();
            this.serviceInstaller = new ServiceInstaller();
            this.TDataMngrServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.TDataMngrServiceProcessInstaller.Password = null;
            this.TDataMngrServiceProcessInstaller.Username = null;
            this.serviceInstaller.Description = "Обмен данными с телетреками, работающими в online режиме,  через телематический сервер";
            this.serviceInstaller.ServiceName = "TDataMngr";
            this.serviceInstaller.StartType = ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] {
                this.TDataMngrServiceProcessInstaller,
                this.serviceInstaller});
        }

        public TDataMngrInstaller()
        {
            // This must follow InitializeComponent, because InitServiceName writes to
            // serviceInstaller, which is only created there.
            InitializeComponent();
            //Считать имя сервиса из конфигурационного файла сервиса
            InitServiceName();
        }


        /// <summary>
        /// Задать имя сервиса из конфигурационного файла сервиса.
        /// </summary>
        private void InitServiceName()
        {
            //Проверить существование файла с настройками.
            if (!File.Exists(SrvSettings.FullPath))
                throw new ApplicationException(string.Format("Srv_30. Не найден файл с настройками {0}.", SrvSettings.FullPath));

            XmlSerializer oSerializer = new XmlSerializer(typeof(Settings));
            StreamReader oReader = new StreamReader(SrvSettings.FullPath);
            Settings oSettings = (Settings)oSerializer.Deserialize(oReader);
            oReader.Close();

            // An empty or null name keeps the default "TDataMngr" set in InitializeComponent.
            if (!string.IsNullOrEmpty(oSettings.ServiceName))
                serviceInstaller.ServiceName = oSettings.ServiceName;
        }
    }

}
