/*
 * Loads the saved "when Outlook opens" choice into two radio buttons, substitutes the product name
 * into the captions, and writes the choice back to user settings on OK. The constructor settles
 * the initial state in a fixed order: the Outlook version check, then the first-run flag, then the
 * stored OnOutlookOpen value.
 */
using System;
using System.Windows.Forms;

namespace TTOutlookAddin
{
    public partial class DALRINORSettings : Form
    {
        DALRINOROutlookNameHelper namehelper = new DALRINOROutlookNameHelper();

  

        public DALRINORSettings(string versionString)
        {
            InitializeComponent();

            // replace TTPRD for all
            this.Text = namehelper.ReplaceAppSpecificCodesInString(this.Text);
            m_radAutoLogin.Text = namehelper.ReplaceAppSpecificCodesInString(m_radAutoLogin.Text);

            // turn off one click defect reporting in Outlook 2003 without tools support
            if (versionString.StartsWith("11.0"))
            {
                // A version string such as "11.0.x" forces "do nothing" and locks both buttons.
                // Returning early skips the first-run branch, so that flag stays set.
                m_radNothing.Checked = true;
                m_radAutoLogin.Checked = false;

                // disable radio button
                m_radAutoLogin.Text = m_radAutoLogin.Text + " (disabled in Outlook 2003)";
                m_radAutoLogin.Enabled = false;
                m_radNothing.Enabled = false;
                return;
            }

            if (Properties.Settings.Default.FirstTime)
            {
                m_radNothing.Checked = true;
                // The cleared flag is only held in memory; within this form only the OK handler
                // calls Save, so Cancel leaves it stored as true.
                Properties.Settings.Default.FirstTime = false;
                return;
            }

            // Stored values other than 0 and 1 leave both buttons unchecked.
            switch (Properties.Settings.Default.OnOutlookOpen)
            {
                case 0:
                    {
                        m_radNothing.Checked = true;
                        break;
                    }
                case 1:
                    {
                        m_radAutoLogin.Checked = true;
                        break;
                    }
            }
        }

        #region Events

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // If neither button is checked, OnOutlookOpen keeps its old value, but the settings
            // are still saved.
            if (m_radNothing.Checked)
            {
                Properties.Settings.Default.OnOutlookOpen = 0;
            }
            else if (m_radAutoLogin.Checked)
            {
                Properties.Settings.Default.OnOutlookOpen = 1;
            }

            // Save to the user.config location in the user's %AppData% folder
            Properties.Settings.Default.Save();
            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
} // end of TTOutlookAddin namespace
