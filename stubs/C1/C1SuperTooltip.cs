// Stand-in for the ComponentOne C1SuperTooltip (commercial control, not available): a component
// that hands the tooltips on to System.Windows.Forms.ToolTip, showing their HTML as plain text.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    /// <summary>
    /// A named image that tooltip HTML can refer to.
    /// </summary>
    public class ImageEntry
    {
        /// <summary>
        /// Creates an entry from its name and image.
        /// </summary>
        public ImageEntry(string Name, Image Image)
        {
            this.Name = Name;
            this.Image = Image;
        }

        /// <summary>
        /// The name tooltip HTML uses for the image.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The image.
        /// </summary>
        public Image Image { get; }
    }

    /// <summary>
    /// The images of a C1SuperTooltip.
    /// </summary>
    public class ImageEntryCollection : Collection<ImageEntry>
    {
    }

    /// <summary>
    /// Stand-in for the ComponentOne rich tooltip: a plain ToolTip; HTML tags are stripped.
    /// </summary>
    public class C1SuperTooltip : Component
    {
        private readonly ToolTip m_ToolTip = new ToolTip();

        /// <summary>
        /// Creates the tooltip and adds it to the owner's components.
        /// </summary>
        public C1SuperTooltip(IContainer Container)
        {
            Container.Add(this);
        }

        /// <summary>
        /// Font of the tooltip text (kept; the plain ToolTip draws with the system font).
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// Time in milliseconds the tooltip stays visible.
        /// </summary>
        public int AutoPopDelay
        {
            get { return m_ToolTip.AutoPopDelay; }
            set { m_ToolTip.AutoPopDelay = value; }
        }

        /// <summary>
        /// Whether the tooltip is shown as a balloon.
        /// </summary>
        public bool IsBalloon
        {
            get { return m_ToolTip.IsBalloon; }
            set { m_ToolTip.IsBalloon = value; }
        }

        /// <summary>
        /// Images tooltip HTML can refer to (kept, not shown).
        /// </summary>
        public ImageEntryCollection Images { get; } = new ImageEntryCollection();

        /// <summary>
        /// Sets the tooltip of a control; HTML line breaks become new lines and other tags are
        /// dropped. A null text removes the tooltip.
        /// </summary>
        public void SetToolTip(Control Control, string Text)
        {
            if (Text != null)
            {
                Text = Regex.Replace(Text, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                Text = WebUtility.HtmlDecode(Regex.Replace(Text, "<[^>]*>", "")).Trim();
            }
            m_ToolTip.SetToolTip(Control, Text);
        }

        /// <summary>
        /// Disposes the inner ToolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
