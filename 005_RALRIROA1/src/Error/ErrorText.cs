/*
 * Russian-language message templates for packet-parsing and entity-validation errors, each tagged
 * with an A1_ code and filled in with composite formatting (for example string.Format), where {0},
 * {1}, {2} and {3} take arguments in order. Because the members are const, the compiler copies
 * their text into each call site, so changing a template means rebuilding the code that uses it.
 */
namespace RALRIRO.A1.Error {
    public static class ErrorText {
        /// <summary>
        /// Takes three arguments: the protocol level name, then the expected and the received byte
        /// counts.
        /// </summary>
        public const string LENGTH_PACKET = "A1_1. Длина пакета на уровне {0} не соответствует требованиям протокола. Ожидалось {1} байт, принято - {2}.";
        public const string START_INDICATOR_MISSING = "A1_2. Не найден признак начала пакета";
        /// <summary>
        /// Only {0}, the position where the marker was found, is formatted; the expected position
        /// 14 is fixed in the text.
        /// </summary>
        public const string START_INDICATOR_FLOW = "A1_3. Признак начала пакета расположен не на своем месте в позиции {0}, ожидалось в позиции 14.";
        /// <summary>
        /// {0} is the CRC read from the packet and {1} is the computed one.
        /// </summary>
        public const string CRC = "A1_4. CRC не совпадает. Значение указанное в пакете {0}, расчитанное - {1}.";
        public const string COMMAND_UNKNOWN = "A1_5. От телетрека получена неизвестная команда с идентификатором: {0}.";
        public const string LENGTH_LEVEL1_UNEXPECTED = "A1_6. Указанная длина {0} в пакете уровня LEVEL1 не соответствует ожиданиям - {1}.";
        public const string VALIDATE_ENTITY_ATTRIBUTES = "A1_7. Не пройдена проверка правильности заполнения атрубутов сущности {0}: {1}.";
        public const string EMAIL_TO_BIG = "A1_8. Длина Email не может быть больше {0} символов.";
        public const string ATTRIBUTE_TO_BIG = "A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
        public const string ATTRIBUTE_TO_SMALL = "A1_10. Длина значения атрибута {0} сущности {1} не может быть менее {2}.";
        public const string ATTRIBUTE_OUT_OF_RANGE = "A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.";
        /// <summary>
        /// The 0 to 255 bounds are written into the text, so only the index and zone go in as
        /// arguments.
        /// </summary>
        public const string POINT_INDEX_OUT_OF_RANGE = "A1_14. Значение индекса ({0}) точки контрольной зоны {1} должно быть в диапазоне от 0 до 255.";
        public const string POINT_INDEX_ORDER = "A1_15. Нарушен порядок следования индексов в описании контрольных зон {0} и {1}. Индексы должны следовать в возрастающем порядке.";
        /// <summary>
        /// The 64-zone limit is fixed text with no placeholders, so this string can be used without
        /// formatting.
        /// </summary>
        public const string ZONE_FULL = "A1_16. Невозможно добавить контрольную зону, т.к. достигнут предел кол-ва обслуживаемых зон: 64.";
        public const string ZONE_POINT_COUNT = "A1_17. Суммарное кол-во точек во всех контрольных зонах превысило 256.";
        public const string ZONE_MIN_POINT_COUNT = "A1_18. Минимальное кол-во точек описывающих контрольную зону равно трем.";
        public const string ZONE_BAD_DEFINED = "A1_19. Контрольная зона определена неправильно, слишком много повторяющихся точек.";
        /// <summary>
        /// Takes three arguments: the array name, its actual size and the required size.
        /// </summary>
        public const string ZONE_SOURCE_MESSAGE_COUNT = "A1_20. Неправильный размер массива пакетов с настройками контрольных зон {0} = {1}. Должно быть {2}.";
    }
}
