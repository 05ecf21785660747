using System.Drawing.Drawing2D;

using Mibedex.SharedLib.Licensing.Data;
using Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls;
using Mibedex.SharedLib.UI.WinForms.CursorManagement;

namespace Mibedex.SharedLib.UI.WinForms.Example
{
    /// <summary>
    /// A program that hosts the library: an about page with its license windows, and a drag cursor over it
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its message loop and for drag and
        /// drop.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Called before any control is created, so that every control draws with the system
            // theme.
            Application.EnableVisualStyles();

            // A picture drawn in code, for the page and for the cursor.
            var picture = new Bitmap(150, 60);
            // Only the drawing tools are disposed here; the bitmap lives on because the page and
            // the cursor builder keep using it.
            using (var g = Graphics.FromImage(picture))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, 150, 60), Color.SteelBlue, Color.LightSkyBlue, LinearGradientMode.Horizontal))
            using (var font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold))
            {
                g.FillRectangle(brush, 0, 0, 150, 60);
                // Drawn in white at (8, 14) inside the 150 by 60 gradient.
                g.DrawString("Example", font, Brushes.White, 8, 14);
            }

            var form = new Form { Text = "About the Example", ClientSize = new Size(480, 560), StartPosition = FormStartPosition.CenterScreen };
            var page = new CopyrightPageControl
            {
                Dock = DockStyle.Fill,
                ProductDescription = "An example program that hosts the Windows Forms library.",
                Company = "Example Company",
                CopyrightDeclaration = "Copyright (c) 2026 Example Company",
                WebAddress = "https://www.example.com/",
                Image = picture
            };
            // With true the string is read as rich text, so the page shows formatted lines and not
            // the markup.
            page.SetModules(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0{\b Modules}\par Copyright page 1.0\par Drag cursors 1.0\par}", true);
            // With false the notice is shown as plain text.
            page.SetCopyrightNotice("All rights reserved. This example may be copied freely.", false);
            // This license has an agreement text, so both the agreement button and the info button
            // become visible.
            page.PrepareViewers(form, typeof(Form), new LicenseInfo
            {
                ProjectName = "Example",
                AgreementText = "By using this example you agree that it comes with no warranty of any kind."
            });

            // X draws cursors in black and white: white boxes keep the text readable.
            using var builder = new DynamicCursorBuilder
            {
                Type = CursorFactory.EType.Both,
                Text = "Drag me",
                Image = picture,
                ShowImageBox = true,
                ShowTextBox = true,
                TextBoxColor = Color.White,
                TextColor = Color.Black,
                TextBorderColor = Color.Black
            };
            // The builder is disposed only when Main returns, after the form has closed.
            page.Cursor = builder.BuildCursor();

            form.Controls.Add(page);
            // Blocks until the form closes.
            Application.Run(form);
        }
    }
}
