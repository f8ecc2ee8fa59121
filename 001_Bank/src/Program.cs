using Bank.Aspects;
using Bank.Aspects.Model;
using Bank.Aspects.Proxy;
using Bank.Weaver;

namespace Bank
{
	class Program
	{
		static void Main(string[] args)
		{
			// Built once, so the static balance in Payment and the Message description carry over
			// between rounds.
			Recompressor rc = new Recompressor(null);
			// Runs until the input ends; each round ends through Message, which catches every exception.
			while (true)
				rc.Handeler();
		}
	}
}
