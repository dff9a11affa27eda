// Stand-in for the EWS managed client's exceptions: ServiceRequestException when a request is refused
// (unknown account, wrong password, no server), ServiceResponseException when the store refuses an operation.
using System;

namespace Microsoft.Exchange.WebServices.Data
{
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message)
            : base(message)
        {
        }
    }

    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string message)
            : base(message)
        {
        }
    }
}
