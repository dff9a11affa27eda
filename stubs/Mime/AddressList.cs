// Stand-in for LumiSoft's address classes (AddressList, Address, MailboxAddress): the mailboxes of one
// address header, groups flattened, on MimeKit.
using System.Collections.Generic;
using MK = MimeKit;

namespace BrisaFen
{
    public class AddressList
    {
        private readonly List<Address> _addresses = new List<Address>();

        internal AddressList(IEnumerable<MK.MailboxAddress> mailboxes)
        {
            foreach (MK.MailboxAddress mailbox in mailboxes)
            {
                _addresses.Add(new MailboxAddress(mailbox.Name, mailbox.Address));
            }
        }

        public int Count
        {
            get { return _addresses.Count; }
        }

        public Address this[int index]
        {
            get { return _addresses[index]; }
        }
    }

    public abstract class Address
    {
    }

    public class MailboxAddress : Address
    {
        private readonly string _displayName;
        private readonly string _emailAddress;

        internal MailboxAddress(string displayName, string emailAddress)
        {
            _displayName = displayName;
            _emailAddress = emailAddress;
        }

        public string MailboxString
        {
            get
            {
                if (string.IsNullOrEmpty(_displayName))
                {
                    return _emailAddress;
                }
                return "\"" + _displayName + "\" <" + _emailAddress + ">";
            }
        }
    }
}
