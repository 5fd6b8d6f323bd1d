/*
 * Sets the logging level to 1 and logs one entry under the name rwlogtest. It then takes a
 * matching .log file from the application base directory and checks that it holds the text.
 */
using System;
using System.IO;
using RW_Log;
using Xunit;

namespace Protocol.Tests
{
    public class RwLogTests
    {
        [Fact]
        public void ExecuteLogging_writes_entry_to_dated_file()
        {
            ExecuteLogging.loggingLevel = 1;
            ExecuteLogging.Log("rwlogtest", "hello log");
            string file = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "rwlogtest*.log")[0];
            Assert.Contains("hello log", File.ReadAllText(file));
        }
    }
}
