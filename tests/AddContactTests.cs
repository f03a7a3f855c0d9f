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
        Contact LContact = LItems[LItems.Count - 1];
        Assert.Equal("小明", LContact.FirstName);
        Assert.Equal("王", LContact.LastName);
        Assert.Equal("0900000002", LContact.MobileTelephoneNumber);
    }
}
