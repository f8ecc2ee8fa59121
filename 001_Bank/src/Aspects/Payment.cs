/*
 * Reads an amount, adds it to a running total and reports success by throwing.
 */
using Bank.Aspects.Model;
using Bank.Aspects.Proxy;
using System;

namespace Bank.Aspects
{
	class Payment : AspectBase
	{
		public Payment(AspectBase advice) : base(advice) { }

		/// <summary>
		/// Static, so the total is shared by every Payment and kept across rounds.
		/// </summary>
		public static double Value = 0;
		public override AspectBase Advice { get; set; }
		public override string Discription { get; set; } = "Payment";

		public override void Handeler()
		{
			Console.Write("Much money: ");
			var Input = Console.ReadLine();
			if (Input == null)
				Environment.Exit(0);
			if (Input.ToLower().Trim() == "end")
				throw new Exception("End process is successful!");
			// Non-numeric input throws here, which Message reports as Error.
			Value += Convert.ToDouble(Input);
			// Thrown on success too, so this method never returns normally.
			throw new MessagePack($"{Input} $ is paid successful!\t {Value:f2} $ is exist now!");
		}
	}
}
