namespace OBDALIA.Calctor.Expressions
{
	using System;

	/// <summary>
	/// Represents an error that occurs during parsing of a string into an <c>Expression</c> instance.
	/// </summary>
	[Serializable]
	public class ParseException : Exception
	{
		public ParseException() 
		{
		}

		public ParseException(string message) : base (message)
		{
		}

		public ParseException(string message, Exception inner) : base (message, inner)
		{
		}

	}
}
