/*
 * Fills the about box from the running assembly: the product name from its product attribute,
 * reused in the window title, and the version from its assembly name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PelnoNix
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = ((AssemblyProductAttribute)assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            this.Text = "About " + labelProductName.Text;
        }
    }
}
