/*
 * Base of the chain: each aspect holds the next one in Advice and its Handeler passes control on.
 */
namespace Bank.Aspects.Proxy
{
	internal abstract class AspectBase
	{
		public AspectBase(AspectBase advice)
		{
			Advice = advice;
		}

		public virtual AspectBase Advice { get; set; }

		public virtual string Discription { get; set; }

		public virtual void Handeler() { }
	}
}
