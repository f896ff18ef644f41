using System;
using System.Windows.Forms;

namespace LorriLia.OpenSource.StyleFix
{
    public partial class Configure : Form
    {
        public Configure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the id is among the rules chosen and saved in SelectedSA.
        /// </summary>
        public bool IsSAAllowed(string id)
        {
            return Array.IndexOf(LorriLia.OpenSource.StyleFix.Properties.Settings.Default.SelectedSA.Split(','), id) > -1;
        }

        private void Configure_VisibleChanged(object sender, EventArgs e)
        {
            // Each time it opens the dialog shows what is saved, so changes closed with Cancel are
            // not kept.
            if (!Visible)
            {
                return;
            }
            for (int i = 0; i < saListBox.Items.Count; i++)
            {
                saListBox.SetItemChecked(i, IsSAAllowed((string)saListBox.Items[i]));
            }
            txtCompanyName.Text = LorriLia.OpenSource.StyleFix.Properties.Settings.Default.CompanyName;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string selectedSA = string.Empty;
            foreach (string id in saListBox.CheckedItems)
            {
                selectedSA += id + ",";
            }
            LorriLia.OpenSource.StyleFix.Properties.Settings.Default.SelectedSA = selectedSA;
            LorriLia.OpenSource.StyleFix.Properties.Settings.Default.CompanyName = txtCompanyName.Text;
            LorriLia.OpenSource.StyleFix.Properties.Settings.Default.Save();
        }
    }
}
