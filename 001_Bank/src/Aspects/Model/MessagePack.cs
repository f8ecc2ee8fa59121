/*
 * Exception that carries a success message rather than an error.
 */
using System;

namespace Bank.Aspects.Model
{
	class MessagePack : Exception
	{
		public MessagePack(string message) : base(message)
		{
		}
	}
}
