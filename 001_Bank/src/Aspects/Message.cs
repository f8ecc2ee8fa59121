/*
 * Runs the wrapped chain, printing any exception and recording it in Discription, so each round
 * ends without stopping the program.
 */
using Bank.Aspects.Model;
using Bank.Aspects.Proxy;
using System;

namespace Bank.Aspects
{
	class Message : AspectBase
	{
		public Message(AspectBase advice) : base(advice) { }

		public override AspectBase Advice { get; set; }
		public override string Discription { get; set; } = "Init";

		public override void Handeler()
		{
			try
			{
				Advice.Handeler();
			}
			catch (MessagePack exc)
			{
				// The outer Logging writes this text at the start of the next round; before any
				// round it reads "Init".
				Discription = "Message[" + exc.Message + "]";
				Console.WriteLine(exc.Message);
			}
			catch (Exception exc)
			{
				Discription = "Error[" + exc.Message + "]";
				Console.WriteLine(exc.Message);
			}
		}
	}
}
