// Stand-in for the application's XmlKit: only the members that the synonym editor kit calls.
namespace TELTATRO.XmlKit {
 using System.Xml;

 /// <summary>
 /// A new document whose root element is Node.
 /// </summary>
 public class XmlNodeCreator {
  private XmlNode mNode;

  public XmlNodeCreator(string name) {
   XmlDocument doc = new XmlDocument();
   mNode = doc.AppendChild(doc.CreateElement(name));
  }

  public XmlNode Node {
   get { return mNode; }
  }

  public void AppendInnerXml(string xml) {
   XmlDocumentFragment fragment = mNode.OwnerDocument.CreateDocumentFragment();
   fragment.InnerXml = xml;
   mNode.AppendChild(fragment);
  }
 }

 public static class XmlNodeWrapper {
  public static XmlNode AddChild(XmlNode parent, string name) {
   return parent.AppendChild(parent.OwnerDocument.CreateElement(name));
  }

  /// <summary>
  /// Bools are written as true/false; a null value writes nothing.
  /// </summary>
  public static void SetAttribute(XmlNode node, string name, object value) {
   if (value == null) return;
   ((XmlElement)node).SetAttribute(name, value is bool ? XmlConvert.ToString((bool)value) : value.ToString());
  }

  public static bool GetAttributeBool(XmlNode node, string name, bool def) {
   XmlAttribute a = node.Attributes[name];
   return a == null ? def : XmlConvert.ToBoolean(a.Value);
  }
 }
}
