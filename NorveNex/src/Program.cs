namespace NorveNex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.Win32;

    static class Program
    {
        /// <summary>
        /// Where Form_Enterprise keeps an enterprise registration.
        /// </summary>
        public const string RegistrationKey = @"Software\GarreRex\Registration";

        /// <summary>
        /// The names of the values a registration has stored, e.g. "org_id"; empty when there is
        /// none.
        /// </summary>
        public static List<string> reg_values = new List<string>();
        public static string reg_orgId = "";
        public static string sendOnServer = "";

        static Program()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistrationKey))
            {
                if (key != null)
                {
                    reg_values.AddRange(key.GetValueNames());
                    reg_orgId = Convert.ToString(key.GetValue("org_id", ""));
                    sendOnServer = Convert.ToString(key.GetValue("sendOnServer", ""));
                }
            }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Welcome());
        }
    }
}
