/*
 * Declares the callbacks that an expression tree and its runner use to emit output, so one walk
 * over the tree can feed plain text or other formats. ValueFormatter lets the caller choose how a
 * numeric result becomes text.
 */
namespace OBDALIA.Calctor.Expressions
{
	public delegate string ValueFormatter(double value);

	public interface ICalctorWriter
	{
		void StartDocument();
		void EndDocument();
		void StartLine();
		void EndLine();

		void OpenBracket();
		void CloseBracket();
		void WriteOperator(string op);
		void WritePrefixOperator(string op);
		void WriteSuffixOperator(string op);
		void WriteValue(double? value);
		void WriteName(string name);

		void WriteArgumentSeparator();

		void WriteInvalidExpression(string expression, ParseException exception);
		void WriteUnknownResult();
		void WriteResult(bool result);
		void WriteResult(double? result, ValueFormatter formatter);
		void WriteComment(string comment);
	}
}
