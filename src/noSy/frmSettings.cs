/*
 * Shows the settings read from file in a property grid that edits that object directly; OK writes
 * it back to file, while Cancel just drops the edits.
 */
using System;
using System.Windows.Forms;
using noSyClasses;

namespace noSy
{
    public partial class frmSettings : Form
    {
        private noSySettings settings;

        public frmSettings()
        {
            InitializeComponent();
            settings = noSySettings.LoadSettingsFromFile();
            propertyGrid1.SelectedObject = settings;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            noSySettings.SaveSettingsToFile(settings);
        }
    }
}
