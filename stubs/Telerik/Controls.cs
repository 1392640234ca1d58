// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI), a commercial library that no
// registry serves: only the types and members that FormMain uses, over the plain Windows Forms
// controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadGroupBoxStyle { Standard, Office }

    public enum StripViewButtons { None, All }

    public enum RadSortOrder { None, Ascending, Descending }

    public class RadButton : Button, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>The plain button wraps its text already.</summary>
        public bool TextWrap { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadGroupBoxStyle GroupBoxStyle { get; set; }
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The page view is a tab control, and each page a tab page.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPageViewPage DefaultPage { get; set; }
        public RadPageViewPage SelectedPage
        {
            get { return (RadPageViewPage)SelectedTab; }
            set { SelectedTab = value; }
        }
        public RadPageViewStripElement GetChildAt(int index)
        {
            return stripElement;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }

    /// <summary>The strip of page tabs; the tab control draws its own.</summary>
    public class RadPageViewStripElement
    {
        public StripViewButtons StripButtons { get; set; }
    }
}
