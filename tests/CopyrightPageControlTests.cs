using System.ComponentModel;

using Mibedex.SharedLib.Licensing.Data;
using Mibedex.SharedLib.UI.WinForms.CopyrightManagement.Controls;

using Xunit;

namespace Mibedex.SharedLib.UI.WinForms.Tests
{
    /// <summary>
    /// xUnit creates one instance for each test and calls Dispose after it, so no test sees another
    /// test's form or windows.
    /// </summary>
    public sealed class CopyrightPageControlTests : IDisposable
    {
        /// <summary>
        /// The rich text box reads this back as "Module One" once the markup is interpreted.
        /// </summary>
        private const string Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Module {\b One}\par}";

        private readonly Form _form = new Form();
        private readonly CopyrightPageControl _page = new CopyrightPageControl { Dock = DockStyle.Fill };
        private readonly LicenseInfo _license = new LicenseInfo { ProjectName = "Alpha", AgreementText = "You agree to the terms." };

        public CopyrightPageControlTests()
        {
            _form.Controls.Add(_page);
            // The form is shown so that the page's child controls exist before the tests look them
            // up by name.
            _form.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            // Windows opened by the page's buttons are owned by the form and are closed first.
            foreach (var owned in _form.OwnedForms)
                owned.Close();
            _form.Close();
            _form.Dispose();
        }

        /// <summary>
        /// Clicks the named button and returns the window it opened. The test fails if the click
        /// added anything other than exactly one owned window.
        /// </summary>
        private Form Open(string button)
        {
            var before = _form.OwnedForms.Length;
            Ui.Find<Button>(_page, button).PerformClick();
            Ui.Pump();
            Assert.Equal(before + 1, _form.OwnedForms.Length);
            // The newest owned window is taken to be the last one in the list.
            return _form.OwnedForms.Last();
        }

        [Fact]
        public void ThePageShowsWhatTheHostSets()
        {
            using var image = new Bitmap(8, 8);
            _page.ProductDescription = "A product";
            _page.Company = "A company";
            _page.CopyrightDeclaration = "(c) 2026";
            _page.WebAddress = "https://example.invalid/";
            _page.Image = image;
            _page.SetModules(Rtf, true);
            _page.SetCopyrightNotice("All rights reserved.", false);
            Ui.Pump();

            Assert.Equal("A product", Ui.Find<TextBox>(_page, "txtProductDescription").Text);
            Assert.Equal("A company", Ui.Find<TextBox>(_page, "txtCompany").Text);
            Assert.Equal("(c) 2026", Ui.Find<Label>(_page, "lblCopyrightDeclaration").Text);
            Assert.Equal("https://example.invalid/", Ui.Find<LinkLabel>(_page, "lnkWebAddress").Text);
            // The panel holds the same image instance, not a copy.
            Assert.Same(image, Ui.Find<Panel>(_page, "pnlImage").BackgroundImage);
            Assert.Equal("Module One", Ui.Find<RichTextBox>(_page, "richTxtModules").Text.Trim());
            Assert.Equal("All rights reserved.", Ui.Find<RichTextBox>(_page, "richTxtCopyrightNotice").Text);

            // Plain text is shown as it is, markup and all.
            _page.SetModules(Rtf, false);
            // With false the same string is shown literally, braces and control words included.
            Assert.Equal(Rtf, Ui.Find<RichTextBox>(_page, "richTxtModules").Text);
        }

        [Fact]
        public void PrepareViewersShowsTheButtonsThatTheLicenseAllows()
        {
            var agreement = Ui.Find<Button>(_page, "btnAgreement");
            var moreInfo = Ui.Find<Button>(_page, "btnMoreInfo");

            _page.PrepareViewers(_form, typeof(Form), _license);
            Assert.True(agreement.Visible);
            Assert.True(moreInfo.Visible);

            // Without AgreementText, IsAgreementIncluded is false, so only the agreement button
            // hides.
            _page.PrepareViewers(_form, typeof(Form), new LicenseInfo { ProjectName = "Alpha" });
            Assert.False(agreement.Visible);
            Assert.True(moreInfo.Visible);

            // A null license hides both buttons instead of throwing.
            _page.PrepareViewers(_form, typeof(Form), null!);
            Assert.False(agreement.Visible);
            Assert.False(moreInfo.Visible);

            // Each null argument is rejected by parameter name, even when the license is valid.
            var noParent = Assert.Throws<CognibaseArgumentNullException>(() => _page.PrepareViewers(null!, typeof(Form), _license));
            Assert.Equal("parentForm", noParent.ParamName);
            var noType = Assert.Throws<CognibaseArgumentNullException>(() => _page.PrepareViewers(_form, null!, _license));
            Assert.Equal("childrenFormType", noType.ParamName);
        }

        [Fact]
        public void AgreementOpensAnOwnedWindowWithTheAgreement()
        {
            // Before PrepareViewers the button is there but opens nothing.
            Ui.Find<Button>(_page, "btnAgreement").PerformClick();
            Ui.Pump();
            // Nothing is owned yet because PrepareViewers has not given the page a parent form.
            Assert.Empty(_form.OwnedForms);

            _page.PrepareViewers(_form, typeof(Form), _license);
            var window = Open("btnAgreement");

            // The project name is quoted in the title; a license without one gives the bare title
            // checked below.
            Assert.Equal("License Agreement for 'Alpha'", window.Text);
            Assert.Same(_form, window.Owner);
            var viewer = Assert.IsType<CopyrightLicenseAgreementControl>(Assert.Single(window.Controls.Cast<Control>()));
            Assert.Equal(DockStyle.Fill, viewer.Dock);
            // The viewer holds the same license instance, not a copy.
            Assert.Same(_license, viewer.LicenseInfo);
            var text = Assert.IsType<TextBox>(Assert.Single(viewer.Controls.Cast<Control>()));
            Assert.Equal("You agree to the terms.", text.Text);
            Assert.True(text.ReadOnly);

            _page.PrepareViewers(_form, typeof(Form), new LicenseInfo { AgreementText = "Terms" });
            Assert.Equal("License Agreement", Open("btnAgreement").Text);

            // A license without an agreement opens nothing.
            _page.PrepareViewers(_form, typeof(Form), new LicenseInfo { ProjectName = "Alpha" });
            Ui.Find<Button>(_page, "btnAgreement").PerformClick();
            Ui.Pump();
            // The count stays at the two windows opened earlier in this test.
            Assert.Equal(2, _form.OwnedForms.Length);
        }

        [Fact]
        public void MoreInfoOpensAReadOnlyGridOfTheLicense()
        {
            _page.PrepareViewers(_form, typeof(Form), _license);
            var window = Open("btnMoreInfo");

            Assert.Equal("License Info for 'Alpha'", window.Text);
            Assert.Same(_form, window.Owner);
            var grid = Assert.IsType<LicenseDataPropertyGrid>(Assert.Single(window.Controls.Cast<Control>()));
            Assert.True(grid.IsReadOnly);
            // The grid shows the license instance itself, so a successful edit would change
            // _license.
            Assert.Same(_license, grid.SelectedObject);

            // The user selects the project name, types over it and presses Enter: the grid keeps it.
            Edit(grid, "ProjectName", "Beta");
            // While the grid is read-only each property is given a ReadOnlyAttribute, so the typed
            // value is dropped.
            Assert.Equal("Alpha", _license.ProjectName);

            // The same edit goes through once the grid is no longer read-only.
            grid.IsReadOnly = false;
            Edit(grid, "ProjectName", "Beta");
            Assert.Equal("Beta", _license.ProjectName);
        }

        /// <summary>
        /// Selects the grid row with the given label, types over its value and presses Enter, as a
        /// user would. The lookup starts at the root of the item tree, because SelectedGridItem can
        /// be any row.
        /// </summary>
        private static void Edit(PropertyGrid grid, string label, string text)
        {
            var root = grid.SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            // Yields an item and then its descendants, depth first, so every row of the tree is
            // searched.
            IEnumerable<GridItem> All(GridItem item) => new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(All));
            // Single throws if no row, or more than one, has this label.
            grid.SelectedGridItem = All(root).Single(item => item.Label == label);
            Ui.Pump();

            // The one visible text box found under the grid is taken as the in-place editor of the
            // selected row.
            var editor = Ui.All(grid).OfType<TextBox>().Single(box => box.Visible);
            editor.Text = text;
            Ui.Press(editor, Keys.Enter);
            Ui.Pump();
        }

        [Fact]
        public void TheWebAddressLinkIsMarkedVisitedAndHandedToTheShell()
        {
            var link = Ui.Find<LinkLabel>(_page, "lnkWebAddress");
            _page.WebAddress = "https://example.invalid/";

            Assert.False(link.LinkVisited);

            // Mono's shell execute cannot hand a web address to the desktop here, so the start fails
            // after the link is marked.
            var failure = Assert.Throws<Win32Exception>(() => Ui.Click(link, new Point(5, link.Height / 2)));
            Assert.Contains("Process.Start", failure.StackTrace);
            // The link is marked visited before the start is attempted, so it stays marked when
            // the start fails.
            Assert.True(link.LinkVisited);
        }
    }
}
