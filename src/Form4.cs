/*
 * Error-report window handed out as one shared instance through ActivationInstance; its Send
 * button posts the text in txterror to the licensing web service's run-time error call and shows
 * the answer or the failure.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace PelnoNix
{
    public partial class Form4 : Form
    {
        private static Form4 activationInstance;

        public Form4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new form is made whenever the held one was never created or has been disposed, for
        /// example after being closed, so callers always get one they can show.
        /// </summary>
        public static Form4 ActivationInstance
        {
            get
            {
                if (activationInstance == null || activationInstance.IsDisposed)
                {
                    activationInstance = new Form4();
                }
                return activationInstance;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Every argument except the error text goes as an empty string or zero; the proxy
                // call is synchronous, so the window waits for the service's answer.
                string answer = new com.licensedna.www.Service1().SendRunTimeErrorsToServer("", "", "", 0, "", "", "", "", "", txterror.Text, "", "", "", "", "", "", "", "", "");
                MessageBox.Show(answer, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (SoapException ex)
            {
                // A SOAP fault from the service and a network failure get separate messages; any
                // other exception is not caught here.
                MessageBox.Show("The licensing service refused the report: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (WebException ex)
            {
                MessageBox.Show("The licensing service can't be reached, the report was not sent: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
