using System;

namespace Kernel.Model
{
  /// <summary>
  /// Класс значения поля записи таблицы базы данных.
  /// </summary>
  public class FieldValue
  {
    #region Fields

    /// <summary>
    /// Значение поля.
    /// </summary>
    private object _value;

    /// <summary>
    /// Тип данных поля.
    /// </summary>
    private Type _valueType;

    /// <summary>
    /// Имя поля.
    /// </summary>
    private string _fieldName;

    #endregion

    #region Properties

    /// <summary>
    /// Возвращает значение поля.
    /// </summary>
    public object Value
    {
      get { return _value; }
    }

    /// <summary>
    /// Возвращает тип данных поля.
    /// </summary>
    public Type ValueType
    {
      get { return _valueType; }
    }

    /// <summary>
    /// Возвращает имя поля.
    /// </summary>
    public string FieldName
    {
      get { return _fieldName; }
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Конструктор с параметрами.
    /// </summary>
    /// <param name="value">Значение поля</param>
    /// <param name="fieldName">Имя поля</param>
    /// <param name="valueType">Тип данных поля</param>
    public FieldValue(object value, string fieldName, Type valueType)
    {
      _value = value;
      _valueType = valueType;
      _fieldName = fieldName;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Возвращает строковое значение поля.
    /// </summary>
    /// <returns>Строковое значение поля</returns>
    public override string ToString()
    {
      // Both a null reference and DBNull, which the reader returns for NULL columns, print as the
      // bare word NULL.
      if (_value == null || _value == DBNull.Value)
        return "NULL";

      string lineValue = Convert.ToString(_value);
      // Strings and dates are quoted so the text can be read back as one value. Embedded quotes
      // are not escaped, so a value that contains a quote breaks that quoting.
      if (_valueType == typeof(string) || _valueType == typeof(String) ||
          _valueType == typeof(DateTime))
        return string.Format("\"{0}\"", lineValue);
      else
        return lineValue;
    }
    #endregion
  }
}
