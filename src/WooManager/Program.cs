using System;
using System.Windows.Forms;
using WooManager.Service;

namespace WooManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "WooManager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            WooCommerceService.LoadCache();
            Application.Run(new Form1());
        }
    }
}
