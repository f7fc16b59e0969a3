using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace SliQUtilities
{
    /// <summary>
    /// A small wrapper over one System.Xml element: child elements and attributes, written and
    /// read in the invariant culture.
    /// </summary>
    public class CSimpleXmlElement
    {
        private readonly XmlElement m_Element;

        /// <summary>
        /// New element with the given tag name, root of its own document.
        /// </summary>
        public CSimpleXmlElement(string Name)
        {
            XmlDocument Document = new XmlDocument();
            m_Element = Document.CreateElement(Name);
            Document.AppendChild(m_Element);
        }

        private CSimpleXmlElement(XmlElement Element)
        {
            m_Element = Element;
        }

        /// <summary>
        /// Parses XML text; null when the text is empty or not well-formed XML.
        /// </summary>
        public static CSimpleXmlElement LoadXml(string Xml)
        {
            if (string.IsNullOrEmpty(Xml))
                return null;
            XmlDocument Document = new XmlDocument();
            try
            {
                Document.LoadXml(Xml);
            }
            catch (XmlException)
            {
                return null;
            }
            return new CSimpleXmlElement(Document.DocumentElement);
        }

        /// <summary>
        /// The tag name.
        /// </summary>
        public string Name
        {
            get { return m_Element.Name; }
        }

        /// <summary>
        /// The XML text of the element and its children.
        /// </summary>
        public string TheXml
        {
            get { return m_Element.OuterXml; }
        }

        /// <summary>
        /// Adds a child element with the given tag name and returns it.
        /// </summary>
        public CSimpleXmlElement AddChild(string Name)
        {
            XmlElement Child = m_Element.OwnerDocument.CreateElement(Name);
            m_Element.AppendChild(Child);
            return new CSimpleXmlElement(Child);
        }

        /// <summary>
        /// The first child element with the given tag name, or null.
        /// </summary>
        public CSimpleXmlElement FindChild(string Name)
        {
            XmlElement Child = m_Element[Name];
            return Child == null ? null : new CSimpleXmlElement(Child);
        }

        /// <summary>
        /// Every child element with the given tag name, in document order.
        /// </summary>
        public List<CSimpleXmlElement> FindChildren(string Name)
        {
            List<CSimpleXmlElement> Children = new List<CSimpleXmlElement>();
            foreach (XmlNode Node in m_Element.ChildNodes)
            {
                if (Node is XmlElement && Node.Name == Name)
                    Children.Add(new CSimpleXmlElement((XmlElement)Node));
            }
            return Children;
        }

        /// <summary>
        /// Sets a text attribute (null is stored as empty text).
        /// </summary>
        public void SetAttribute(string Name, string Value)
        {
            m_Element.SetAttribute(Name, Value ?? "");
        }

        /// <summary>
        /// Sets a yes/no attribute.
        /// </summary>
        public void SetAttribute(string Name, bool Value)
        {
            SetAttribute(Name, Value ? "true" : "false");
        }

        /// <summary>
        /// Sets a whole-number attribute.
        /// </summary>
        public void SetAttribute(string Name, int Value)
        {
            SetAttribute(Name, Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets a single-precision attribute, written so that it reads back exactly.
        /// </summary>
        public void SetAttribute(string Name, float Value)
        {
            SetAttribute(Name, Value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets a decimal attribute.
        /// </summary>
        public void SetAttribute(string Name, decimal Value)
        {
            SetAttribute(Name, Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets a date and time attribute (round-trip format).
        /// </summary>
        public void SetAttribute(string Name, DateTime Value)
        {
            SetAttribute(Name, Value.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A text attribute, or Default when the element does not have it.
        /// </summary>
        public string GetAttribute(string Name, string Default)
        {
            return m_Element.HasAttribute(Name) ? m_Element.GetAttribute(Name) : Default;
        }

        /// <summary>
        /// A yes/no attribute, or Default when absent.
        /// </summary>
        public bool GetAttribute(string Name, bool Default)
        {
            return m_Element.HasAttribute(Name) ? bool.Parse(m_Element.GetAttribute(Name)) : Default;
        }

        /// <summary>
        /// A whole-number attribute, or Default when absent.
        /// </summary>
        public int GetAttribute(string Name, int Default)
        {
            return m_Element.HasAttribute(Name) ? int.Parse(m_Element.GetAttribute(Name), CultureInfo.InvariantCulture) : Default;
        }

        /// <summary>
        /// A single-precision attribute, or Default when absent.
        /// </summary>
        public float GetAttribute(string Name, float Default)
        {
            return m_Element.HasAttribute(Name) ? float.Parse(m_Element.GetAttribute(Name), CultureInfo.InvariantCulture) : Default;
        }

        /// <summary>
        /// A decimal attribute, or Default when absent.
        /// </summary>
        public decimal GetAttribute(string Name, decimal Default)
        {
            return m_Element.HasAttribute(Name) ? decimal.Parse(m_Element.GetAttribute(Name), CultureInfo.InvariantCulture) : Default;
        }

        /// <summary>
        /// A date and time attribute, or Default when absent.
        /// </summary>
        public DateTime GetAttribute(string Name, DateTime Default)
        {
            return m_Element.HasAttribute(Name)
                ? DateTime.Parse(m_Element.GetAttribute(Name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : Default;
        }
    }
}
