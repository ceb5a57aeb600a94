/*
 * A small modal dialog that shows a message while a process runs. WaitForProcess opens it for a
 * started process; a timer checks the process ten times a second and closes the dialog once it
 * has exited, also when it had already ended before the dialog opened. The dialog has no buttons
 * and no control box, so the user waits for the process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalriRix.Library.Common.Dialogs
{
    public class WaitingDialog : Form
        {
            private IContainer components;
            private Label lblMessage;
            private Timer tmrProcess;
            private Process process;

        /// <summary>
        /// Shows the dialog modally with the message until the process has exited, then returns.
        /// </summary>
        public static void WaitForProcess(Process process, string message)
            {
                using (WaitingDialog dialog = new WaitingDialog())
                {
                    dialog.process = process;
                    dialog.lblMessage.Text = message;
                    dialog.tmrProcess.Start();
                    dialog.ShowDialog();
                }
            }

        private WaitingDialog()
            {
                this.InitializeComponent();
            }

        private void tmrProcess_Tick(object sender, EventArgs e)
            {
                if (this.process.HasExited)
                {
                    this.tmrProcess.Stop();
                    this.Close();
                }
            }

        protected override void Dispose(bool disposing)
            {
                if(disposing && this.components != null)
                    this.components.Dispose();
                base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
                this.components = new Container();
                this.lblMessage = new Label();
                this.tmrProcess = new Timer(this.components);
                this.SuspendLayout();
                this.lblMessage.Dock = DockStyle.Fill;
                this.lblMessage.Name = "lblMessage";
                this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.tmrProcess.Interval = 100;
                this.tmrProcess.Tick += new EventHandler(this.tmrProcess_Tick);
                this.ClientSize = new System.Drawing.Size(320, 80);
                this.ControlBox = false;
                this.Controls.Add(this.lblMessage);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.Name = "WaitingDialog";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Text = "Even geduld";
                this.ResumeLayout(false);
            }
        }
}
