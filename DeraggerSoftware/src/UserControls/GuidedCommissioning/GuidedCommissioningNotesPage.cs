/*
 * Shows the notes text passed in by the wizard, with an editable site-notes box tied both ways to
 * the session's test documentation. The constructor loads the stored value, and every later edit
 * writes straight back to it.
 */
using System;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.UserControls.GuidedCommissioning
{
    /// <summary>
    /// Last page of guided commissioning: the wizard's closing notes, and the site notes that go
    /// into the test documentation. The wizard's writing Next on this page resets the counters.
    /// </summary>
    public class GuidedCommissioningNotesPage : UserControl
    {
        private Panel _panel;
        private GroupBox groupBoxNotes;
        private Label labelNotes;
        private Label labelSiteNotes;
        private TextBox textBoxSiteNotes;

        public GuidedCommissioningNotesPage(Panel panel, string notes)
        {
            InitializeComponent();
            _panel = panel;
            labelNotes.Text = notes;
            DisplayUtils.PositionContainer(groupBoxNotes, this, "", "15");
            textBoxSiteNotes.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.SiteNotes;
            // The handler is attached only after the stored text is loaded, so that initial
            // assignment does not write the same value back.
            textBoxSiteNotes.TextChanged += textBoxSiteNotes_TextChanged;
        }

        private void textBoxSiteNotes_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.SiteNotes = textBoxSiteNotes.Text;
        }

        private void InitializeComponent()
        {
            this.groupBoxNotes = new GroupBox();
            this.labelNotes = new Label();
            this.labelSiteNotes = new Label();
            this.textBoxSiteNotes = new TextBox();
            this.groupBoxNotes.SuspendLayout();
            this.SuspendLayout();
            this.labelNotes.Location = new System.Drawing.Point(15, 30);
            this.labelNotes.Size = new System.Drawing.Size(560, 90);
            this.labelSiteNotes.AutoSize = true;
            this.labelSiteNotes.Location = new System.Drawing.Point(15, 130);
            this.labelSiteNotes.Text = "Site notes (added to the test documentation)";
            this.textBoxSiteNotes.Location = new System.Drawing.Point(15, 155);
            this.textBoxSiteNotes.Multiline = true;
            this.textBoxSiteNotes.ScrollBars = ScrollBars.Vertical;
            this.textBoxSiteNotes.Size = new System.Drawing.Size(560, 150);
            this.groupBoxNotes.Controls.Add(this.labelNotes);
            this.groupBoxNotes.Controls.Add(this.labelSiteNotes);
            this.groupBoxNotes.Controls.Add(this.textBoxSiteNotes);
            this.groupBoxNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBoxNotes.Size = new System.Drawing.Size(590, 320);
            this.groupBoxNotes.Text = "Guided Commissioning Complete";
            this.Controls.Add(this.groupBoxNotes);
            this.Name = "GuidedCommissioningNotesPage";
            this.Size = new System.Drawing.Size(784, 400);
            this.groupBoxNotes.ResumeLayout(false);
            this.groupBoxNotes.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
