// Stand-in for Aspose.Email's MboxrdStorageReader (Aspose is paid and not to be had): reads the messages of
// an mbox file one by one with MimeKit's parser in mbox mode.
using System;
using System.IO;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly string _path;
        private FileStream _stream;
        private MimeParser _parser;
        private int _count = -1;

        public MboxrdStorageReader(string path, bool leaveOpen)
        {
            _path = path;
            _stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            _parser = new MimeParser(_stream, MimeFormat.Mbox);
        }

        public int GetTotalItemsCount()
        {
            if (_count < 0)
            {
                _count = 0;
                using (FileStream stream = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MimeParser parser = new MimeParser(stream, MimeFormat.Mbox, true);
                    try
                    {
                        while (!parser.IsEndOfStream)
                        {
                            parser.ParseMessage();
                            _count++;
                        }
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            return _count;
        }

        public MailMessage ReadNextMessage()
        {
            if (_parser == null || _parser.IsEndOfStream)
            {
                return null;
            }
            try
            {
                return new MailMessage(_parser.ParseMessage());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            _parser = null;
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }
        }
    }
}
