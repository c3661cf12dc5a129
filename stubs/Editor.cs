// Stand-in for LiveSwitch.TextControl.Editor (an HTML editor control, not served): a control that
// holds the HTML, shows it as editable text and offers the members the discharge window uses.
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LiveSwitch.TextControl
{
    public enum FontSize { One = 1, Two, Three, Four, Five, Six, Seven }

    public class Editor : UserControl
    {
        private readonly RichTextBox _box = new RichTextBox { Dock = DockStyle.Fill };

        public Editor()
        {
            Controls.Add(_box);
        }

        /// <summary>The HTML being edited.</summary>
        public string Html
        {
            get { return _box.Text; }
            set { _box.Text = value ?? ""; }
        }

        /// <summary>The inside of the body element, or the whole HTML when it has none.</summary>
        public string BodyHtml
        {
            get
            {
                var m = Regex.Match(Html, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value : Html;
            }
            set { Html = value; }
        }

        /// <summary>The text of the body without its tags.</summary>
        public string BodyText
        {
            get { return System.Net.WebUtility.HtmlDecode(Regex.Replace(BodyHtml, "<[^>]+>", "")); }
            set { Html = System.Net.WebUtility.HtmlEncode(value ?? ""); }
        }

        public string DocumentText
        {
            get { return Html; }
            set { Html = value; }
        }

        public Color BodyBackgroundColor { get; set; }

        public Color EditorBackColor
        {
            get { return _box.BackColor; }
            set { _box.BackColor = value; }
        }

        public Color EditorForeColor
        {
            get { return _box.ForeColor; }
            set { _box.ForeColor = value; }
        }

        public FontSize FontSize { get; set; }

        /// <summary>Puts the picture into the HTML at the caret, as an inline image.</summary>
        public void SetImage(string path)
        {
            string img = "<img src=\"data:image/" + Path.GetExtension(path).TrimStart('.').ToLower() + ";base64," + Convert.ToBase64String(File.ReadAllBytes(path)) + "\" />";
            int at = _box.SelectionStart;
            Html = Html.Insert(Math.Min(at, Html.Length), img);
        }
    }
}
