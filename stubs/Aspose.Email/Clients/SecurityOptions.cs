// Stand-in for Aspose.Email's SecurityOptions (Aspose is paid and not to be had): how ImapClient secures
// its connection.
namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        None = 0,
        SslOnConnect = 1,
        TlsOnConnect = 2,
        StartTls = 4,
        Auto = 256
    }
}
