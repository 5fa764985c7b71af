// Plays the host's part: opens the distribution dialog for the SPS keys given as arguments and prints
// what the user chose.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Qualerex.MassScheduling.Common.UI;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            List<decimal> keys = args.Select(key => decimal.Parse(key, CultureInfo.InvariantCulture)).ToList();
            using (DistributeMassSchedulingCallInLettersForm form = new DistributeMassSchedulingCallInLettersForm("Distribute Call-In Letters"))
            {
                form.Init(keys);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine("DeliveryMethod: " + form.DeliveryMethod);
                    Console.WriteLine("SendTo: " + form.SendTo);
                    Console.WriteLine("Copies: " + form.Copies);
                }
                else
                {
                    Console.WriteLine("Cancelled");
                }
            }
        }
    }
}
