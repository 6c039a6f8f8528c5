/*
 * Shows a borderless dialog holding a code built from the machine's WMI product UUID and a
 * caller-given sid, joined as "UUID_sid" and passed to Encryption.EncryptDES with sid as the key
 * argument. The user can copy the code to the clipboard or close the dialog.
 */
using System;
using System.Windows.Forms;
using System.Management;
using Brisalin.IBOSS.PRD.Basics.Library;

namespace Brisalin.IBOSS.PRD.WCF.Hosting
{
    /// <summary>
    /// 授权码页面
    /// </summary>
    public partial class F_LicCode : Form
    {
        public F_LicCode(string sid)
        {
            InitializeComponent();

            try
            {
                // If UUID returns null, the joined text is just "_" + sid. Any exception leaves
                // the box empty.
                textBox1.Text = Encryption.EncryptDES(UUID + "_" + sid, sid);
            }
            catch { }
        }

        /// <summary>
        /// 获取电脑UUID
        /// </summary>
        public string UUID
        {
            get
            {
                try
                {
                    string v_uuid = null;
                    SelectQuery v_query = new SelectQuery("select * from Win32_ComputerSystemProduct");
                    using (ManagementObjectSearcher v_searcher = new ManagementObjectSearcher(v_query))
                    {
                        // If several instances come back, the last UUID read wins. If none come
                        // back, null is returned.
                        foreach (ManagementObject v_mo in v_searcher.Get())
                        {// This is supposed to have just one instance
                            using (v_mo)
                            {
                                v_uuid = v_mo["UUID"].ToString();
                            }
                        }
                    }
                    return v_uuid;
                }
                catch { return null; }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on an empty string, which is what the box holds when
                // encryption failed. The catch swallows that exception.
                Clipboard.SetText(textBox1.Text);
            }
            catch { }
        }

    }
}
