/*
 * Drives the bank program through its console. Run swaps the console input and output, runs an
 * action and returns what it printed, and Round feeds one input script to a Recompressor's
 * Handeler. Payment.Value persists between tests, so the tests compare it with the value read just
 * before the call rather than with a fixed number.
 */
using System;
using System.IO;
using System.Linq;
using Bank.Aspects;
using Bank.Weaver;
using Xunit;

// The tests redirect the process-wide console, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class BankTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty directory and
        /// its own LOG.txt.
        /// </summary>
        public BankTests()
        {
            // Logging writes LOG.txt to the working directory; keep it out of the repo.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        internal static string Run(string input, Action act)
        {
            var output = new StringWriter();
            // Kept so that the finally block restores the real output even if act throws.
            var console = Console.Out;
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try { act(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        private static string Round(string input)
        {
            return Run(input, new Recompressor(null).Handeler);
        }

        [Fact]
        public void PasswordLetsTheRoundGoOnOnlyWhenItIs1234()
        {
            // Spaces around 1234 are still accepted as the password.
            Assert.Contains("Much money: ", Round(" 1234 \nend\n"));
            var wrong = Round("12345\n");
            Assert.Contains("Incorrect password!", wrong);
            Assert.DoesNotContain("Much money", wrong);
        }

        [Fact]
        public void PaymentAddsTheAmountToTheBalance()
        {
            // Other tests change the balance, so the expected value is built from the current one;
            // for example, 100 becomes 150, printed as "150.00".
            var expected = Payment.Value + 50;
            Assert.Contains($"50 $ is paid successful!\t {expected:f2} $ is exist now!", Round("1234\n50\n"));
            Assert.Equal(expected, Payment.Value);
        }

        [Fact]
        public void EndInAnyCaseEndsTheProcess()
        {
            // " End " with spaces still ends the process.
            Assert.EndsWith("End process is successful!" + Environment.NewLine, Round("1234\n End \n"));
        }

        [Fact]
        public void NonNumericAmountPrintsTheErrorAndKeepsTheBalance()
        {
            var before = Payment.Value;
            // The message comes from the same conversion, so it matches the runtime's own wording
            // instead of a hard-coded text.
            var error = Assert.Throws<FormatException>(() => Convert.ToDouble("ten"));
            Assert.Contains(error.Message, Round("1234\nten\n"));
            Assert.Equal(before, Payment.Value);
        }

        [Fact]
        public void ProgramStopsWhenTheInputEnds()
        {
            // Runs the program as a separate process so that the end of its input can be tested.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", typeof(Payment).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            p.StandardInput.Write("1234\n50\n");
            // Closing standard input is what gives the program the end of its input.
            p.StandardInput.Close();
            var exited = p.WaitForExit(10000);
            // A hung process is killed so that it does not outlive the test.
            if (!exited) p.Kill();
            Assert.True(exited);
            Assert.Contains("50 $ is paid successful!", p.StandardOutput.ReadToEnd());
        }

        [Fact]
        public void EachRoundLogsTheMessageThenSecurityThenPayment()
        {
            var rc = new Recompressor(null);
            // There are three rounds: 1234 paying 5, then a wrong password, then 1234 with the
            // non-numeric amount "ten".
            Run("1234\n5\nwrong\n1234\nten\n", () => { rc.Handeler(); rc.Handeler(); rc.Handeler(); });
            // Blank lines are dropped, and each entry is cut at ":  (" so only its name and
            // message are compared.
            var log = File.ReadAllLines("LOG.txt").Where(l => l != "").Select(l => l.Substring(0, l.IndexOf(":  ("))).ToArray();
            Assert.Equal(new[] { "Init", "Security", "Payment" }, log.Take(3));
            Assert.StartsWith("Message[5 $ is paid successful!", log[3]);
            Assert.Equal(new[] { "Security", "Error[Incorrect password!]", "Security", "Payment" }, log.Skip(4));
        }
    }
}
