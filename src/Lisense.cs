/*
 * A plain property bag for one license record. Each property reads and writes its own private
 * string with no checks, conversion or default. Every value, dates included, stays raw text until
 * a caller parses it, and any value never set reads as null.
 */
namespace BrisaFen
{
    public class Lisense
    {
        private string product;

        private string plan;

        private string emailId;

        private string machineId;

        private string serialNo;

        private string startDate;

        private string expireDate;

        private string signatureValue;

        private string status;

        private string offLineKey;

        /// <summary>
        /// The property names mix styles (Product, email_id, STATUS). Renaming one breaks any code
        /// that refers to the current name.
        /// </summary>
        public string Product
        {
            get
            {
                return product;
            }
            set
            {
                product = value;
            }
        }

        public string Plan
        {
            get
            {
                return plan;
            }
            set
            {
                plan = value;
            }
        }

        public string email_id
        {
            get
            {
                return emailId;
            }
            set
            {
                emailId = value;
            }
        }

        public string machine_id
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        public string serial_no
        {
            get
            {
                return serialNo;
            }
            set
            {
                serialNo = value;
            }
        }

        public string start_date
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        public string expire_date
        {
            get
            {
                return expireDate;
            }
            set
            {
                expireDate = value;
            }
        }

        public string signature
        {
            get
            {
                return signatureValue;
            }
            set
            {
                signatureValue = value;
            }
        }

        public string STATUS
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string OffLineKey
        {
            get
            {
                return offLineKey;
            }
            set
            {
                offLineKey = value;
            }
        }
    }
}
