// Stand-in for the vendor's licence server (its address and protocol can't be had): it refuses every
// activation and every confirmation, whatever it is given, so the program always stays a trial.
namespace BrisaFen.Licensing
{
    public static class LicenseServer
    {
        public static bool Activate(string product, string email, string serial, out string plan, out string reason)
        {
            plan = null;
            reason = "The licence server refused the activation: serial number not valid.";
            return false;
        }

        public static bool Confirm(string product, string email, string serial, out string plan, out string reason)
        {
            plan = null;
            reason = "The licence server refused the confirmation: serial number not valid.";
            return false;
        }
    }
}
