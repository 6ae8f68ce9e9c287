/*
 * Wraps a single DocumentType in a view model tied to a page; the constructor only stores the
 * model, and nothing here reads it afterwards.
 */
using Reply.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Attributes;
using Reply.Forms.ViewModels;
using Reply.Forms.Events;
using Reply.Forms.Models;
using XLabs.Platform.Services;
using Reply.Forms.Result;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public class DocumentTypeViewModel : MyTravelViewModel
    {
		#region model

		private DocumentType model;

		#endregion model

		public DocumentTypeViewModel(Page page, DocumentType model): base(page)
        {
            this.model = model;
        }
    }
}
