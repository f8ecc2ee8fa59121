/*
 * Checks that AOPConfig associations decide whether a controller's Begin and End wrap a call, by
 * capturing console output through BankTests.Run and comparing it line by line. AOPConfig keeps
 * its associations in a static dictionary that outlives each test, so each test that relies on
 * TestClass being controlled sets that association itself first.
 */
using System;
using EvteNia.Libraries.AOPLibrary;
using TestAOP;
using Xunit;

namespace Tests
{
    /// <summary>
    /// No test calls SetAssoc for this type, so GetController finds no entry and Go runs with
    /// nothing around it.
    /// </summary>
    public class Unassociated : AOPCommutingClass
    {
        public void Go() { Console.WriteLine("Go"); }
    }

    public class AOPTests
    {
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void AssociatedCallRunsBeginAndEndAroundIt()
        {
            // The default empty pattern matches any name, so Test1 is wrapped.
            AOPConfig.SetAssoc(typeof(TestClass), typeof(TestClassController), new RegExMethNameMatcher());
            Assert.Equal("Begin" + NL + "Test1" + NL + "End" + NL, BankTests.Run("", new TestClass().Test1));
        }

        [Fact]
        public void MatcherDecidesWhichCallsAreControlled()
        {
            // "^Test" accepts Test2 but rejects Go, so only Test2 is wrapped.
            AOPConfig.SetAssoc(typeof(TestClass), typeof(TestClassController), new RegExMethNameMatcher("^Test"));
            var x = new TestClass();
            Assert.Equal("Go" + NL, BankTests.Run("", x.Go));
            Assert.Equal("Begin" + NL + "Test2" + NL + "End" + NL, BankTests.Run("", x.Test2));
        }

        [Fact]
        public void ClassWithNoAssociationRunsUntouched()
        {
            Assert.Equal("Go" + NL, BankTests.Run("", new Unassociated().Go));
        }
    }
}
