/*
 * Asks for a password and only passes control on when it matches.
 */
using Bank.Aspects.Proxy;
using System;

namespace Bank.Aspects
{
	class Security : AspectBase
	{
		public Security(AspectBase advice) : base(advice) { }

		public override AspectBase Advice { get; set; }
		public override string Discription { get; set; } = "Security";

		public override void Handeler()
		{
			Console.Write("Please insert your password: ");
			string Pwd = Console.ReadLine();
			// The input has ended: no more rounds can run.
			if (Pwd == null)
				Environment.Exit(0);
			// Any other input throws, which Message catches and records as Error.
			if (Pwd.Trim() == "1234")
				Advice.Handeler();
			else
				throw new Exception("Incorrect password!");
		}
	}
}
