/*
 * Main configuration form: pressing the licence-code button opens a modal F_LicCode for the sid
 * typed in txtSid.
 */
using System;
using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.WCF.Hosting
{
    /// <summary>
    /// 配置主页面
    /// </summary>
    public partial class ConfigMain : Form
    {
        public ConfigMain()
        {
            InitializeComponent();

            // LogFileOperation keeps its files under this folder's Log\.
            ConfigConst.StartupPath = Application.StartupPath;
        }

        private void btnLicCode_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
            // block releases it.
            using (F_LicCode v_licCode = new F_LicCode(txtSid.Text))
            {
                v_licCode.ShowDialog(this);
            }
        }
    }
}
