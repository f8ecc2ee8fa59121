/*
 * Associates TestClass with TestClassController through AOPConfig and a RegExMethNameMatcher, then
 * calls Test1 once and times 100000 further calls, showing the elapsed time in a message box. The
 * controller overrides Begin and End to print markers to the console.
 */
using EvteNia.Libraries.AOPLibrary;
using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace TestAOP
{
    public class Program
    {
        [STAThread]
        static void Main()
        {
            AOPConfig.SetAssoc(typeof(TestClass), typeof(TestClassController), new RegExMethNameMatcher());
            var x = new TestClass();
            x.Test1();
            // TickCount counts milliseconds, so t2-t1 times the loop only to millisecond
            // resolution.
            var t1 = Environment.TickCount;
            for(int q=0; q<100000; ++q)
                x.Test1();
            var t2 = Environment.TickCount;
            MessageBox.Show("Total time: " + (t2-t1));
        }
    }

    /// <summary>
    /// Adds no members; TestClass reaches AOPBaseClass through it.
    /// </summary>
    public class AOPCommutingClass : AOPBaseClass
    {
    }

    public class TestClass : AOPCommutingClass
    {
        void Output(string s)
        {
            Console.WriteLine(s);
        }
        public void Test1() { Output("Test1"); }
        public void Test2() { Output("Test2"); }
        public void Test3() { Output("Test3"); }
        public void Go() { Output("Go"); }
    }

    public class TestClassController : AOPBaseController
    {
        void Output(string s)
        {
            Console.WriteLine(s);
        }

        public override void Begin(object o, IMessage msg)
        {
            Output("Begin");
        }

        public override void End(object o, IMessage msg)
        {
            Output("End");
        }
    }
}
