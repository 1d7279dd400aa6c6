/*
 * Renders the writer callbacks as plain text into the given TextWriter. Brackets, operators, names
 * and values are written as the caller walks an expression, and each result follows after a line
 * break, a tab and "=> ". The document and line start calls write nothing, and EndLine only ends
 * the text line, so the order of the caller's calls sets the layout.
 */
namespace OBDALIA.Calctor.Expressions
{
	using System;
	using System.IO;

	public class CalctorTextWriter : ICalctorWriter
	{
		/// <summary>
		/// Carriage return, line feed and a tab, so each result starts indented on its own line
		/// below its expression.
		/// </summary>
		private const string ResultPrefix = "\r\n\t=> ";

		private TextWriter fWriter;

		public CalctorTextWriter(TextWriter writer)
		{
		    if (writer == null) throw new ArgumentNullException("writer");
			fWriter = writer;
		}

		public void StartDocument()
		{
		}

		public void EndDocument()
		{
		}

		public void StartLine()
		{
		}

		public void EndLine()
		{
			fWriter.WriteLine();
		}

		public void OpenBracket()
		{
			fWriter.Write('(');
		}

		public void CloseBracket()
		{
			fWriter.Write(')');
		}

		public void WriteOperator(string op)
		{
			fWriter.Write(" " + op + " ");
		}

		public void WritePrefixOperator(string op)
		{
			fWriter.Write(op);
		}

		public void WriteSuffixOperator(string op)
		{
			fWriter.Write(op);
		}

		public void WriteValue(double? value)
		{
			// Values print with the culture held in CoreUtils.CurrentCulture, and a missing value
			// prints as '?'.
			if (value.HasValue) fWriter.Write(value.Value.ToString(CoreUtils.CurrentCulture));
			else fWriter.Write('?');
		}

		public void WriteName(string name)
		{
			fWriter.Write(name);
		}

		public void WriteArgumentSeparator()
		{
			fWriter.Write("; ");
		}

		public void WriteInvalidExpression(string expression, ParseException exception)
		{
			fWriter.Write(expression);
		}

		public void WriteUnknownResult()
		{
			fWriter.Write(ResultPrefix + "?");
		}

		public void WriteResult(bool result)
		{
		    if (result) fWriter.Write(ResultPrefix + "true");
		    else fWriter.Write(ResultPrefix + "false");
		}

		public void WriteResult(double? result, ValueFormatter formatter)
		{
			// The caller's formatter decides how a known result looks; only the prefix and the '?'
			// for a missing result come from here.
			if (result.HasValue) fWriter.Write(ResultPrefix + formatter(result.Value));
			else fWriter.Write(ResultPrefix + "?");
		}

		public void WriteComment(string comment)
		{
			fWriter.Write(comment);
		}
	}
}
