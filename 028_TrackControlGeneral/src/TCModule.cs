/*
 * Wraps each TrackControlModules value as an entity whose Id is the enum's numeric value and whose
 * Name is its identifier. ModulesController builds a binding list holding one such module per
 * value.
 */
using System;
using System.ComponentModel;

namespace TrackControl.General
{
    /// <summary>
    /// Модуль программы, видимость которого задается ролью
    /// </summary>
    public class TCModule : Entity
    {
        private string _name;

        public TCModule(TrackControlModules module)
        {
            // The Id comes from the enum value, so a module reports IsNew only if its enum value
            // is -1.
            Id = (int)module;
            _name = module.ToString();
        }

        public string Name
        {
            get { return _name; }
        }
    }

    public static class ModulesController
    {
        /// <summary>
        /// Один модуль на каждое значение TrackControlModules
        /// </summary>
        public static BindingList<TCModule> GetModulesList()
        {
            BindingList<TCModule> modules = new BindingList<TCModule>();
            foreach (TrackControlModules module in Enum.GetValues(typeof(TrackControlModules)))
                modules.Add(new TCModule(module));
            return modules;
        }
    }
}
