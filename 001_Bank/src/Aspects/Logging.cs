/*
 * Writes a timestamped line with the wrapped aspect's Discription to LOG.txt, then hands control
 * to that aspect.
 */
using Bank.Aspects.Proxy;
using System;

namespace Bank.Aspects
{
	class Logging : AspectBase
	{
		public Logging(AspectBase advice) : base(advice) { }

		public override AspectBase Advice { get; set; }
		public override string Discription { get; set; } = "Logging";
		public override void Handeler()
		{
			// Appends, so entries from earlier rounds and runs are kept.
			System.IO.File.AppendAllText("LOG.txt",
				$"{Environment.NewLine}{Advice.Discription}:  ({DateTime.Now.Date}{DateTime.Now.TimeOfDay})",
				System.Text.Encoding.UTF8);
			Advice.Handeler();
		}
	}
}
