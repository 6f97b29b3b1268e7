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
            WooCommerceService.LoadCache();
            Application.Run(new Form1());
        }
    }
}
