/*
 * Checks that EncryptDES round-trips and rejects short keys, then drives ConfigMain through its
 * licence-code dialog. The code that dialog shows must decrypt to the machine UUID joined to the
 * sid by an underscore. A WinForms timer finds and closes the dialog, because ShowDialog blocks
 * the test until it closes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Brisalin.IBOSS.PRD.Basics.Library;
using Xunit;

namespace Brisalin.IBOSS.PRD.WCF.Hosting.Tests
{
    public class LicCodeTests
    {
        /// <summary>
        /// DES-CBC decryption with key and IV the first 8 characters of p_key.
        /// </summary>
        private static string DecryptDES(string p_base64, string p_key)
        {
            // Derives key and IV exactly as EncryptDES does, so any of its outputs can be read
            // back here.
            byte[] v_key = Encoding.UTF8.GetBytes(p_key.Substring(0, 8));
            byte[] v_cipher = Convert.FromBase64String(p_base64);
            using (DESCryptoServiceProvider v_des = new DESCryptoServiceProvider())
            using (ICryptoTransform v_decryptor = v_des.CreateDecryptor(v_key, v_key))
            {
                // TransformFinalBlock also strips the PKCS7 padding before the bytes are decoded.
                return Encoding.UTF8.GetString(v_decryptor.TransformFinalBlock(v_cipher, 0, v_cipher.Length));
            }
        }

        [Fact]
        public void EncryptDESDecryptsBackAndNeedsAnEightCharacterKey()
        {
            Assert.Equal("X_abcdefgh12", DecryptDES(Encryption.EncryptDES("X_abcdefgh12", "abcdefgh12"), "abcdefgh12"));
            // "abcdefg" has only 7 characters, so Substring(0, 8) throws
            // ArgumentOutOfRangeException, which ThrowsAny accepts as a subclass of
            // ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => Encryption.EncryptDES("X_abcdefg", "abcdefg"));
        }

        /// <summary>
        /// Types the sid into ConfigMain, presses 授权码 and returns the code and UUID that the modal
        /// F_LicCode shows, closing it with its 关闭 button.
        /// </summary>
        private static string[] ShowLicCode(string p_sid)
        {
            string[] v_shown = null;
            using (ConfigMain v_main = new ConfigMain())
            using (Timer v_timer = new Timer())
            {
                Assert.Equal(Application.StartupPath, ConfigConst.StartupPath);
                v_main.Show();
                // Controls are looked up by the Name set in the designer.
                v_main.Controls["txtSid"].Text = p_sid;
                v_timer.Interval = 100;
                v_timer.Tick += delegate
                {
                    foreach (Form v_form in Application.OpenForms)
                    {
                        F_LicCode v_licCode = v_form as F_LicCode;
                        if (v_licCode != null && v_licCode.Visible)
                        {
                            // Stopped first so that no later tick acts on the closing dialog
                            // again.
                            v_timer.Stop();
                            v_shown = new[] { v_licCode.Controls["textBox1"].Text, v_licCode.UUID };
                            ((Button)v_licCode.Controls["btnClose"]).PerformClick();
                            return;
                        }
                    }
                };
                // Started before the click, because the click blocks inside ShowDialog and only
                // ticks pumped by the dialog's message loop can reach and close it.
                v_timer.Start();
                ((Button)v_main.Controls["btnLicCode"]).PerformClick();
            }
            // Stays null if no visible F_LicCode was ever found.
            Assert.NotNull(v_shown);
            return v_shown;
        }

        [Fact]
        public void ConfigMainShowsLicenceCodeOfMachineAndSid()
        {
            string[] v_shown = ShowLicCode("abcdefgh12");
            Assert.False(string.IsNullOrEmpty(v_shown[1]));
            Assert.Equal(v_shown[1] + "_abcdefgh12", DecryptDES(v_shown[0], "abcdefgh12"));

            // An empty sid leaves the code box empty.
            Assert.Equal("", ShowLicCode("")[0]);
        }
    }
}
