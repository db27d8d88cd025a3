using System;
using System.IO;
using System.Xml;

namespace CommonServices.Xml
{
	/// <summary>
	/// Resolves the schemas an XML document names (x-schema:Name.xml or a relative file name) to
	/// the files of one schema folder.
	/// </summary>
	public class SchemaResolver : XmlUrlResolver
	{
		private readonly string m_SchemasPath;

		public SchemaResolver(string schemasPath)
		{
			m_SchemasPath = schemasPath;
		}

		public override Uri ResolveUri(Uri baseUri, string relativeUri)
		{
			if (relativeUri != null && relativeUri.StartsWith("x-schema:"))
			{
				relativeUri = relativeUri.Substring("x-schema:".Length);
			}
			if (relativeUri != null && !Path.IsPathRooted(relativeUri) && relativeUri.IndexOf("://") < 0)
			{
				return new Uri(Path.GetFullPath(Path.Combine(m_SchemasPath, relativeUri)));
			}
			return base.ResolveUri(baseUri, relativeUri);
		}
	}
}
