/*
 * Drives the main form as a user would. The first test counts the Pocket Outlook contacts, clicks
 * Button1 and expects exactly one new contact with the sample name and mobile number. The second
 * fills contacts.xml with text that is not XML and expects the click to raise
 * InvalidOperationException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using UfCEMain;
using Xunit;

public class AddContactTests
{
    [Fact]
    public void ClickingTheButtonStoresTheSampleContact()
    {
        int LBefore = new OutlookSession().Contacts.Items.Count;
        using (Form LForm = (Form)TWinForm.WinFormFactory.Instance.Create())
        {
            LForm.Show();
            ((Button)LForm.Controls["Button1"]).PerformClick();
        }
        ContactCollection LItems = new OutlookSession().Contacts.Items;
        Assert.Equal(LBefore + 1, LItems.Count);
        // The new contact is read as the last item, so the test relies on the store adding new
        // contacts at the end.
        Contact LContact = LItems[LItems.Count - 1];
        Assert.Equal("小明", LContact.FirstName);
        Assert.Equal("王", LContact.LastName);
        Assert.Equal("0900000002", LContact.MobileTelephoneNumber);
    }

    [Fact]
    public void AnUnreadableStoreFailsWithItsOwnError()
    {
        File.WriteAllText("contacts.xml", "not xml");
        try
        {
            using (Form LForm = (Form)TWinForm.WinFormFactory.Instance.Create())
            {
                LForm.Show();
                Assert.Throws<InvalidOperationException>(() => ((Button)LForm.Controls["Button1"]).PerformClick());
            }
        }
        finally
        {
            // Deleting in finally removes the unreadable store even when the assertion fails, so
            // it cannot reach later tests.
            File.Delete("contacts.xml");
        }
    }
}
