namespace Graph.Properties {
    /// <summary>
    ///   Класс ресурса со степенью типизации для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Graph.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перемещение производиться привязкой к основным функциям приложения..
        /// </summary>
        internal static string ZGraphButtonDrag {
            get {
                return ResourceManager.GetString("ZGraphButtonDrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перемещение производиться привязкой к основным функциям приложения..
        /// </summary>
        internal static string ZGraphDrag {
            get {
                return ResourceManager.GetString("ZGraphDrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно показать график..
        /// </summary>
        internal static string ZGraphErrorViewGraph {
            get {
                return ResourceManager.GetString("ZGraphErrorViewGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Левая кривая.
        /// </summary>
        internal static string ZGraphLeftSeries {
            get {
                return ResourceManager.GetString("ZGraphLeftSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string ZGraphPaneXAxisScaleFormat {
            get {
                return ResourceManager.GetString("ZGraphPaneXAxisScaleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0}/{1}/{2} {3}:{4}.
        /// </summary>
        internal static string ZGraphPointDateFormat {
            get {
                return ResourceManager.GetString("ZGraphPointDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить масштабирование.
        /// </summary>
        internal static string ZGraphPrevZoom {
            get {
                return ResourceManager.GetString("ZGraphPrevZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0}{3}({1}: {2})..
        /// </summary>
        internal static string ZGraphPrintf {
            get {
                return ResourceManager.GetString("ZGraphPrintf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата:.
        /// </summary>
        internal static string ZGraphPVEdate {
            get {
                return ResourceManager.GetString("ZGraphPVEdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формат даты.
        /// </summary>
        internal static string ZGraphPVEformatDate {
            get {
                return ResourceManager.GetString("ZGraphPVEformatDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формат времени.
        /// </summary>
        internal static string ZGraphPVEformatTime {
            get {
                return ResourceManager.GetString("ZGraphPVEformatTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string ZGraphPVEtime {
            get {
                return ResourceManager.GetString("ZGraphPVEtime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Правая кривая.
        /// </summary>
        internal static string ZGraphRightSeries {
            get {
                return ResourceManager.GetString("ZGraphRightSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить как....
        /// </summary>
        internal static string ZGraphSaveAs {
            get {
                return ResourceManager.GetString("ZGraphSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перемещение.
        /// </summary>
        internal static string ZGraphTStrip1 {
            get {
                return ResourceManager.GetString("ZGraphTStrip1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разворот.
        /// </summary>
        internal static string ZGraphTStrip3 {
            get {
                return ResourceManager.GetString("ZGraphTStrip3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перемещение.
        /// </summary>
        internal static string ZGraphTStrip6 {
            get {
                return ResourceManager.GetString("ZGraphTStrip6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить всплывающие подсказки.
        /// </summary>
        internal static string ZGraphTtButtonPromptOff {
            get {
                return ResourceManager.GetString("ZGraphTtButtonPromptOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить всплывающие подсказки.
        /// </summary>
        internal static string ZGraphTtButtonPromptOn {
            get {
                return ResourceManager.GetString("ZGraphTtButtonPromptOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Динамический масштаб графика(выделить область нажав левую кнопку мыши)..
        /// </summary>
        internal static string ZGraphZoom {
            get {
                return ResourceManager.GetString("ZGraphZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вернуть исходное окно графика..
        /// </summary>
        internal static string ZGraphZoomFit {
            get {
                return ResourceManager.GetString("ZGraphZoomFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Приблизить график(левая кнопка мыши).
        /// </summary>
        internal static string ZGraphZoomIn {
            get {
                return ResourceManager.GetString("ZGraphZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Область движения ТС: .
        /// </summary>
        internal static string ZGraphZoomLine {
            get {
                return ResourceManager.GetString("ZGraphZoomLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить график от наблюдателя(правая кнопка мыши).
        /// </summary>
        internal static string ZGraphZoomOut {
            get {
                return ResourceManager.GetString("ZGraphZoomOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время движения ТС.
        /// </summary>
        internal static string ZGraphZoomTime {
            get {
                return ResourceManager.GetString("ZGraphZoomTime", resourceCulture);
            }
        }
    }
}
