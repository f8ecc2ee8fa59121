/*
 * Builds the aspect chain once and starts it on each call.
 */
using Bank.Aspects;
using Bank.Aspects.Proxy;

namespace Bank.Weaver
{
	class Recompressor : AspectBase
	{
		public Recompressor(AspectBase advice) : base(null)
		{
			// Order sets the flow: log, catch, log, password, log, payment.
			Advice = new Logging(new Message(new Logging(new Security(new Logging(new Payment(advice))))));
		}

		public override void Handeler()
		{
			Advice.Handeler();
		}
	}
}
