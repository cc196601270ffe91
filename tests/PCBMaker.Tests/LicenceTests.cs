/*
 * Drives the licence features of frmMain and the Encrypt_a_string encryptor. The dialog tests
 * create a main form, call its handlers by name and answer each modal window so the handlers can
 * return. They then check the texts shown and the licence fields read by reflection. The
 * machine-identification and encryption tests call static code directly, with no window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void ActivateLicense_WithAnEmailEndsInTheRefusalAndGCodeStaysLocked()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // The user types the e-mail into the InputBox and clicks OK; every message box gets OK.
                var texts = new List<string>();
                // A Windows Forms timer ticks on the UI thread, and that thread keeps pumping
                // messages inside each modal dialog, so ticks reach dialogs that the clicks below
                // are waiting on.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Only modal windows still without a result are unanswered. ToList copies them
                    // first, because answering one closes it and would change
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(d => d.Modal && d.DialogResult == DialogResult.None).ToList())
                    {
                        // The one dialog with a text box is taken as the e-mail prompt; message
                        // boxes have none.
                        TextBox txtEmail = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                        if (txtEmail != null)
                        {
                            txtEmail.Text = "buyer@example.com";
                            dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            continue;
                        }
                        // Message boxes keep their text in the private field msgbox_text, read
                        // here by reflection; a window without that field adds a null.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add((string)text?.GetValue(dialog));
                        // Setting DialogResult on a modal form closes it, and the handler waiting
                        // on it then goes on.
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                // Started before the clicks, since neither click returns until its dialogs close.
                timer.Start();
                Ui.Click(f, "activateLicenseToolStripMenuItem_Click");
                Ui.Click(f, "btnGenerateGCode_Click");
                timer.Stop();

                // Activation must end in the no-response message, and the G-code click must then
                // be refused with no licence level set and no licence file written.
                Assert.Contains("No response from Server.", texts);
                Assert.Equal("To access this feature, please upgrade your license.", texts.Last());
                Assert.Equal("", Ui.Get<string>(f, "mstrLicenseLevel"));
                Assert.False(File.Exists(Ui.Get<string>(f, "mstrLicenseFileSpec")));
                f.Close();
            });
        }

        [Fact]
        public void ActivateLicense_CancelEndsQuietly()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // After a cancelled prompt nothing more is shown, so the prompt's own text is the
                // only one recorded.
                List<string> texts = Ui.AnswerDialogs(() => Ui.Click(f, "activateLicenseToolStripMenuItem_Click"), DialogResult.Cancel);
                Assert.Equal(new[] { "Enter Your Paypal Email Address" }, texts);
                f.Close();
            });
        }

        [Fact]
        public void ALicenceFileThatDoesNotDecryptShowsTheErrorAndTheWindowOpens()
        {
            Ui.Run(() =>
            {
                string strDataDir = Ui.NewAppData();
                Directory.CreateDirectory(Path.Combine(strDataDir, "License"));
                // Two lines that do not decrypt: opening must report one error, still show the
                // form and leave the level empty.
                File.WriteAllText(Path.Combine(strDataDir, "License", "License.txt"), "AAAAAAAAAAA=\r\nAAAAAAAAAAAAAAAAAAAAAA==\r\n");
                frmMain f = null;
                List<string> texts = Ui.AnswerDialogs(() => f = Ui.NewMainForm(strDataDir));

                Assert.Single(texts);
                Assert.NotEmpty(texts[0]);
                Assert.True(f.Visible);
                Assert.Equal("", Ui.Get<string>(f, "mstrLicenseLevel"));
                f.Close();
            });
        }

        [Fact]
        public void MachineIdentificationListsThisMachine()
        {
            string[] strArray = new string[100], strDesc = new string[100], strValue = new string[100];
            string strID = frmMain.GenerateMachineIdentification(ref strArray, ref strDesc, ref strValue);
            Assert.Equal(Environment.MachineName, strValue[0]);
            Assert.Contains("Machine Name: " + Environment.MachineName, strID);
            Assert.Contains("ProcessorId", strDesc);
        }

        [Fact]
        public void EncryptAString_RoundTripsSeveralLines()
        {
            string strText = "first line\r\nsecond line\r\nthird: 3\r\n";
            var encryptor = new Encrypt_a_string.Encryptor(Encrypt_a_string.EncryptionAlgorithm.Rc2, "test password");
            string strCipher = encryptor.Encrypt(strText);
            Assert.DoesNotContain("\n", strCipher);
            Assert.NotEqual(strText, strCipher);
            // Decrypting needs the encryptor's IV as well as the same password.
            var decryptor = new Encrypt_a_string.Decryptor(Encrypt_a_string.EncryptionAlgorithm.Rc2, encryptor.IV);
            Assert.Equal(strText, decryptor.Decrypt(strCipher, "test password"));
        }
    }
}
