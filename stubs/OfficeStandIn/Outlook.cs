// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook) that the add-in reads:
// an application with a version and an active explorer whose selection holds mail items with
// recipients and attachments. Outlook is a host program that is not rebuilt; these are plain
// objects that a host (the example or a test) fills.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlBodyFormat { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }
    public enum OlAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }
    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
    public enum OlAddressEntryUserType { olExchangeUserAddressEntry = 0, olExchangeRemoteUserAddressEntry = 5, olSmtpAddressEntry = 30 }

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public class Application
    {
        public string Version { get; set; } = "16.0.0.0";
        public Explorer Explorer { get; set; } = new Explorer();
        public Explorer ActiveExplorer() => Explorer;
    }

    public class MAPIFolder
    {
        public string Name { get; set; } = "Inbox";
    }

    public class Inspector { }

    public class Explorer
    {
        public CommandBars CommandBars { get; } = new CommandBars();
        public MAPIFolder CurrentFolder { get; set; } = new MAPIFolder();
        public Selection Selection { get; } = new Selection();
        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        /// <summary>Selects the given items, as the user does, and raises SelectionChange.</summary>
        public void Select(params object[] items)
        {
            Selection.Clear();
            Selection.AddRange(items);
            SelectionChange?.Invoke();
        }
    }

    /// <summary>A collection whose indexer is 1-based, as Outlook's are.</summary>
    public class OutlookCollection<T> : IEnumerable<T>
    {
        readonly List<T> items = new List<T>();
        public int Count => items.Count;
        public T this[int index] => items[index - 1];
        public void Add(T item) => items.Add(item);
        public void AddRange(IEnumerable<T> more) => items.AddRange(more);
        public void Clear() => items.Clear();
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class Selection : OutlookCollection<object> { }

    public class MailItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;
        public DateTime ReceivedTime { get; set; }
        public DateTime SentOn { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderEmailType { get; set; } = "SMTP";
        public AddressEntry Sender { get; set; }
        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();
    }

    public class Recipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public int Type { get; set; } = (int)OlMailRecipientType.olTo;
    }

    public class Recipients : OutlookCollection<Recipient> { }

    /// <summary>An attachment that holds its content, saved to a file as Outlook does.</summary>
    public class Attachment
    {
        public string FileName { get; set; }
        public byte[] Content { get; set; } = new byte[0];
        public OlAttachmentType Type { get; set; } = OlAttachmentType.olByValue;
        public void SaveAsFile(string Path) => File.WriteAllBytes(Path, Content);
    }

    public class Attachments : OutlookCollection<Attachment> { }

    public class AddressEntry
    {
        public string Name { get; set; }
        public OlAddressEntryUserType AddressEntryUserType { get; set; } = OlAddressEntryUserType.olSmtpAddressEntry;
        public ExchangeUser ExchangeUser { get; set; }
        public PropertyAccessor PropertyAccessor { get; } = new PropertyAccessor();
        public ExchangeUser GetExchangeUser() => ExchangeUser;
    }

    public class ExchangeUser
    {
        public string PrimarySmtpAddress { get; set; }
    }

    /// <summary>MAPI properties by schema name.</summary>
    public class PropertyAccessor
    {
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        public object GetProperty(string SchemaName) => Properties.TryGetValue(SchemaName, out object value) ? value : null;
    }
}
