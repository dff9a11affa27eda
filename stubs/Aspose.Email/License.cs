// Stand-in for Aspose.Email's License (Aspose is paid and not to be had): no licence key ships, so every
// licence handed to it is refused.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The license is not valid: this build carries no licence for the mail library.");
        }
    }
}
