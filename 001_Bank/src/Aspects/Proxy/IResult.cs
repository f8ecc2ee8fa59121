/*
 * Interface with one untyped Value property that can be read and set.
 */
namespace Bank.Aspects.Proxy
{
	interface IResult
	{
		object Value { get; set; }
	}
}
