/*
 * Contract for aspects holding a description and mapping one aspect to another.
 */
namespace Bank.Aspects.Proxy
{
    interface IAspect 
    {
        string Discription { get; set; }

        IAspect Handeler(IAspect inp);
    }
}
