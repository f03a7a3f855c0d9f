/*
 * A Windows Mobile form with one button. Clicking the button opens a Pocket Outlook session, fills
 * a new Contact with fixed sample values, adds it to the session's contact collection, and then
 * disposes the session. The nested factory creates forms, and the static constructor first runs
 * the class constructor of the UfCEMain unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Borland.Delphi;
namespace UfCEMain
{
	[TUnitName("UfCEMain")]
	public class TWinForm : System.Windows.Forms.Form
	{
	    
    	private System.ComponentModel.Container Components;
		private System.Windows.Forms.Button Button1;
		
		/// <summary>
		/// Layout stays suspended until the button has been positioned, wired to Button1_Click and
		/// added, and until the form has been sized.
		/// </summary>
		void InitializeComponent()
		{
			Button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.Button1.Location = new System.Drawing.Point(18, 15);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(84, 33);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "新增連絡人";
			this.Button1.Click +=new System.EventHandler(this.Button1_Click);
			AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.ClientSize = new System.Drawing.Size(241, 302);
			this.Controls.Add(this.Button1);
			this.Font =new Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 136);
			this.Name = "TWinForm";
			this.Text = "WinForm";
			this.ResumeLayout(false);
		}
		
		void Button1_Click(System.Object sender, System.EventArgs e)
		{
		    OutlookSession lOutlookSession = default(OutlookSession);
		    Contact lContact;
		    try
		    {
		       // The session must be disposed after use. The finally block releases it even when
		       // Add throws, and skips it when the session could not be opened.
		       lOutlookSession = new OutlookSession();
		       lContact = new Contact();
		       lContact.FirstName = "小明";
		       lContact.LastName = "王";
		       lContact.Title = "朋友";
		       lContact.YomiFirstName = "YomiFirstName";
		       lContact.YomiLastName = "YomiLastName";
		       lContact.Suffix = "Suffix";
		       lContact.Nickname = "阿拉伯";
		       lContact.CustomerId = "CUST_1001";
		       lContact.GovernmentId = "GOV_2001";
		       lContact.Manager = "李四";
		       lContact.AccountName = "範例銀行-000000";
		       lContact.IM2Address = "地址02";
		       lContact.IM3Address = "地址03";
		       lContact.JobTitle = "襄理";
		       lContact.YomiCompanyName = "YomiCompanyName";
		       lContact.Department = "行銷部";
		       lContact.OfficeLocation = "2351室";
		       lContact.MobileTelephoneNumber = "0900000001";
		       lContact.CompanyName = "範例科技有限公司";
		       lContact.Email1Address = "john@mail.example";
		       lContact.MobileTelephoneNumber = "0900000002";
		       lContact.IM1Address = "john@messenger.example";
		       // If Add or the session constructor throws, the exception propagates out of the
		       // Click handler after the finally block has run.
		       lOutlookSession.Contacts.Items.Add(lContact);
		    }
		    finally
		    {
		       if (lOutlookSession != null)
		       {
		          lOutlookSession.Dispose();
		       }
		    }
		}
		
		/// <summary>
		/// Components is disposed only on an explicit dispose, not on finalization. The base call
		/// always runs.
		/// </summary>
		protected override void Dispose(System.Boolean Disposing)
		{
		    if (Disposing && (Components != null))
		    {
		       Components.Dispose();
		    }
		    base.Dispose(Disposing);
		}
		
		public TWinForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The property is read and written through FormHelper and not through a backing field of
		/// the form.
		/// </summary>
		public System.Drawing.Size AutoScaleBaseSize {get {return System.ComponentModel.FormHelper.get_AutoScaleBaseSize(this) ;}  [param: System.Runtime.InteropServices.In] set {System.ComponentModel.FormHelper.set_AutoScaleBaseSize(this,value);}}
		
		[CLSCompliant(false), ComVisible(false)]
		public class WinFormFactory : Borland.Delphi.ClassRef
		{
		    public static WinFormFactory Instance;

		    public WinFormFactory()
		    {
		        FInstanceTypeHandle = typeof(TWinForm).TypeHandle;
		    }

		    static WinFormFactory()
		    {
		        Instance = new WinFormFactory();
		        // Creating the factory also forces TWinForm's class constructor, so the unit
		        // initialization below has run before the first Create.
		        TRuntimeHelpersHelper.RunClassConstructor(typeof(TWinForm).TypeHandle);
		    }

		    public virtual object Create()
		    {
		        return new TWinForm();
		    }
		}
		
		static TWinForm()
		{
		    TRuntimeHelpersHelper.RunClassConstructor(typeof(UfCEMain.Units.UfCEMain).TypeHandle);
		}
	}
}
