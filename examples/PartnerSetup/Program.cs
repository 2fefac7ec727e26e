using System;

namespace PartnerSetup
{
    /// <summary>
    /// Does what the installer does with InstallAK: run with /SL5="...,&lt;path of this exe&gt;", it
    /// stores the partner id from its own ProductVersion, then prints what the program reads back.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            InstallAK.InstallAK.ExtractPartnerId();
            Console.WriteLine(InstallAK.InstallAK.GetPartnerId());
        }
    }
}
