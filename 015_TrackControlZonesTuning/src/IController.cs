using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TrackControl.General;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Контроллер мастера импорта зон из MIF/MID: файлы, имена, найденные зоны, целевая группа
    /// </summary>
    public interface IController
    {
        void Reset();
        void SetView(Control view);
        void OnHideSelected();
        FileStream MIFStream { get; set; }
        StreamReader MIFReader { get; }
        FileStream MIDStream { get; set; }
        /// <summary>Колонка MID-файла с именами объектов; -1 - имя по умолчанию</summary>
        int NameColumn { get; set; }
        string GetName();
        void SetError(FileTrouble trouble);
        string DefaultName { get; }
        void SetName(string name);
        IList<IZone> Zones { get; }
        IZonesManager Manager { get; }
        ZonesGroup TargetGroup { get; set; }
    }
}
