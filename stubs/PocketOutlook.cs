// Stand-in for the device's Pocket Outlook contacts store, which can't be had off the device.
// The contacts are kept in contacts.xml in the working directory, so they outlast the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>
    /// A session on the contacts store. Each new session reads what the store holds.
    /// </summary>
    public class OutlookSession : IDisposable
    {
        private ContactFolder FContacts = new ContactFolder();
        public ContactFolder Contacts
        {
            get
            {
                return FContacts;
            }
        }
        /// <summary>
        /// Dispose does nothing in this stub, unlike Pocket Outlook, where it releases the
        /// resources the session holds.
        /// </summary>
        public void Dispose()
        {
        }
    }
    public class ContactFolder
    {
        private ContactCollection FItems = new ContactCollection();
        public ContactCollection Items
        {
            get
            {
                return FItems;
            }
        }
    }
    /// <summary>
    /// The contacts read from contacts.xml. Add appends a contact and saves the whole list.
    /// </summary>
    public class ContactCollection
    {
        private const System.String StoreFile = "contacts.xml";
        private static XmlSerializer FSerializer = new XmlSerializer(typeof(List<Contact>));
        private List<Contact> FContacts;
        internal ContactCollection()
        {
            if (File.Exists(StoreFile))
            {
                using (Stream LStream = File.OpenRead(StoreFile))
                {
                    FContacts = (List<Contact>)FSerializer.Deserialize(LStream);
                }
            }
            else
            {
                FContacts = new List<Contact>();
            }
        }
        public System.Int32 Count
        {
            get
            {
                return FContacts.Count;
            }
        }
        public Contact this[System.Int32 Index]
        {
            get
            {
                return FContacts[Index];
            }
        }
        public void Add(Contact AContact)
        {
            FContacts.Add(AContact);
            using (Stream LStream = File.Create(StoreFile))
            {
                FSerializer.Serialize(LStream, FContacts);
            }
        }
    }
    public class Contact
    {
        public System.String FirstName { get; set; }
        public System.String LastName { get; set; }
        public System.String Title { get; set; }
        public System.String YomiFirstName { get; set; }
        public System.String YomiLastName { get; set; }
        public System.String Suffix { get; set; }
        public System.String Nickname { get; set; }
        public System.String CustomerId { get; set; }
        public System.String GovernmentId { get; set; }
        public System.String Manager { get; set; }
        public System.String AccountName { get; set; }
        public System.String IM1Address { get; set; }
        public System.String IM2Address { get; set; }
        public System.String IM3Address { get; set; }
        public System.String JobTitle { get; set; }
        public System.String YomiCompanyName { get; set; }
        public System.String Department { get; set; }
        public System.String OfficeLocation { get; set; }
        public System.String MobileTelephoneNumber { get; set; }
        public System.String CompanyName { get; set; }
        public System.String Email1Address { get; set; }
    }
}
