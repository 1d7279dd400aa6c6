namespace OBDALIA.Calctor
{
	using System.IO;

	/// <summary>
	/// Provides the resources embedded in the library that the program shows: the reference, the
	/// snippets and the web sites.
	/// </summary>
	public static class CoreResources
	{
		private static Stream GetStream(string name)
		{
			return typeof(CoreResources).Assembly.GetManifestResourceStream("OBDALIA.Calctor.Resources." + name);
		}

		/// <summary>
		/// The reference as an HTML fragment, its sections anchored <c>calculations</c> and
		/// <c>formattingStyles</c>.
		/// </summary>
		public static Stream GetReferenceHtmlStream()
		{
			return GetStream("Reference.htm");
		}

		/// <summary>
		/// The snippets as XML: <c>snippets/category/snippet</c> and <c>separator</c> elements.
		/// </summary>
		public static Stream GetSnippetsXmlStream()
		{
			return GetStream("Snippets.xml");
		}

		/// <summary>
		/// The web sites as XHTML, whose <c>/html/body/ul/li/a</c> links are read.
		/// </summary>
		public static Stream GetWebsitesXmlStream()
		{
			return GetStream("Websites.xml");
		}
	}
}
