using System;
using System.Windows.Forms;

namespace ServCheck
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}

// Form1.cs has a using for this namespace; nothing in it is called.
namespace ServCheck.Properties
{
}
