/*
 * Keeps the view's material in an XML file. LoadMaterial writes each value from the file straight
 * into the view's Material, and SaveMaterial builds a new document from it. ReadColor and
 * WriteColor carry one four-channel colour each. All numbers pass through XmlConvert, which reads
 * and writes floats without regard to the current culture, so a file saved under one locale loads
 * under another.
 */
namespace MaterialViewer {
	using System;
	using System.Xml;
	using lib_cg;

	/// <summary>
	/// .maxml files: a Material element holding Ambient, Diffuse, Specular and Emission, each
	/// with R, G, B and A attributes, and Shininess.
	/// </summary>
	public partial class Form1 {

		/// <summary>
		/// A missing element makes the indexer give null and the next access throw, and a malformed
		/// number makes ToSingle throw FormatException; colours read before the failure stay in the
		/// view.
		/// </summary>
		unsafe void LoadMaterial(string path)
		{
			XmlDocument document = new XmlDocument();
			document.Load(path);
			XmlElement root = document.DocumentElement;
			// The pointer reaches the Material inside the view itself, so each write below changes
			// what the view draws next, with no copy to store back.
			Material* material = &m_View->Material;

			ReadColor(root, "Ambient", &material->Ambient);
			ReadColor(root, "Diffuse", &material->Diffuse);
			ReadColor(root, "Specular", &material->Specular);
			ReadColor(root, "Emission", &material->Emission);
			// root["Shininess"] is the first child element of that name; its text holds the value,
			// unlike the colours, which use attributes.
			material->Shininess = XmlConvert.ToSingle(root["Shininess"].InnerText);
		}

		/// <summary>
		/// Builds a fresh document on each call, and document.Save replaces any file already at
		/// path.
		/// </summary>
		unsafe void SaveMaterial(string path)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Material");
			document.AppendChild(root);
			Material* material = &m_View->Material;

			WriteColor(root, "Ambient", &material->Ambient);
			WriteColor(root, "Diffuse", &material->Diffuse);
			WriteColor(root, "Specular", &material->Specular);
			WriteColor(root, "Emission", &material->Emission);
			// AppendChild returns the node it appended, so InnerText lands on the new Shininess
			// element.
			root.AppendChild(document.CreateElement("Shininess")).InnerText = XmlConvert.ToString(material->Shininess);
			document.Save(path);
		}

		/// <summary>
		/// A colour element without one of the four attributes makes ToSingle throw
		/// FormatException.
		/// </summary>
		static unsafe void ReadColor(XmlElement parent, string name, Color4f* color)
		{
			XmlElement element = parent[name];
			color->R = XmlConvert.ToSingle(element.GetAttribute("R"));
			color->G = XmlConvert.ToSingle(element.GetAttribute("G"));
			color->B = XmlConvert.ToSingle(element.GetAttribute("B"));
			color->A = XmlConvert.ToSingle(element.GetAttribute("A"));
		}

		static unsafe void WriteColor(XmlElement parent, string name, Color4f* color)
		{
			// Created through the parent's OwnerDocument because a node may only be appended
			// within the document that made it.
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			element.SetAttribute("R", XmlConvert.ToString(color->R));
			element.SetAttribute("G", XmlConvert.ToString(color->G));
			element.SetAttribute("B", XmlConvert.ToString(color->B));
			element.SetAttribute("A", XmlConvert.ToString(color->A));
			parent.AppendChild(element);
		}
	};

}
