/*
 * A protocol error that carries only a message. Its A1_ code is part of that text.
 */
using System;

namespace RALRIRO.A1.Error
{
    /// <summary>
    /// Исключение протокола.
    /// </summary>
    public class A1Exception : Exception
    {
        public A1Exception(String message)
            : base(message)
        {
        }
    }
}
