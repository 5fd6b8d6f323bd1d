/*
 * Runs the WrapDriver program's non-public static Main in-process and checks what it prints to the
 * console for a few commands when no key is available.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Client.Tests
{
    public class WrapDriverTests
    {
        private static string Run(params string[] args)
        {
            MethodInfo main = typeof(WrapDriver.WrapDriver).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            // Console.Out is restored in finally even if Main throws, and carriage returns are
            // stripped so the expected text needs only \n.
            try { main.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(old); }
            return sw.ToString().Replace("\r", "");
        }

        [Fact]
        public void CommandsPrintNotFoundStateWithoutKey()
        {
            Assert.Equal("2\n0\nEnd\n", Run("MapCodes"));
            Assert.Equal("2\nEnd\n", Run("Lic", "8"));
            Assert.Equal("", Run("Lic", "x"));
        }
    }
}
