/*
 * Defines the image settings for the top panel of the order-output screen: a front and a hover
 * image path for each of the CD, folder and go-back buttons, alongside the shared colours and
 * fonts inherited from iDeskCommonAppearance. iDeskOrderOutputControllerNew's Appearance setter
 * reads these paths and loads each one with AppearanceManager.LoadResourceBitmap. The front path
 * becomes a button's normal background and the hover path its hot-track background.
 */
using System.Drawing.Design;
using fenvavik.utils;
using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
	public class iDeskOrderOutputAppearanceNew:iDeskCommonAppearance
	{
		public iDeskOrderOutputAppearanceNew()
		{
		}
		#region "Propiedades de Apariencia"
		/// <summary>
		/// Paths start empty and are stored exactly as given. No setter checks or loads the file,
		/// so nothing fails until the controller loads the images.
		/// </summary>
		private string saveToCDFrontImage = string.Empty;
		private string saveToCDHoverImage = string.Empty;
		private string saveToFolderFrontImage = string.Empty;
		private string saveToFolderHoverImage = string.Empty;
		private string buttonGoBackImage = string.Empty;
		private string buttonGoBackHoverImage = string.Empty;

		#region "Panel Superior"
		/// <summary>
		/// Browsable and Category list the property in a property grid under "Panel Superior".
		/// Editor attaches RelativeFileNameEditor as the UITypeEditor used to edit it, and Bindable
		/// marks it for data binding.
		/// </summary>
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string SaveToCDFrontImage
		{
			get {return this.saveToCDFrontImage;}
			// Accepts any string, including null, with no validation.
			set {this.saveToCDFrontImage = value; }
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string SaveToCDHoverImage
		{
			get {return this.saveToCDHoverImage;}
			set {this.saveToCDHoverImage = value; }
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string SaveToFolderFrontImage
		{
			get {return this.saveToFolderFrontImage;}
			set {this.saveToFolderFrontImage = value; }
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string SaveToFolderHoverImage
		{
			get {return this.saveToFolderHoverImage;}
			set {this.saveToFolderHoverImage = value; }
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string ButtonGoBackImage
		{
			get {return this.buttonGoBackImage;}
			set {this.buttonGoBackImage = value; }
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), 
		System.ComponentModel.Description(""), 
		System.ComponentModel.Category("Panel Superior"),
		System.ComponentModel.Bindable(true)]
		public string ButtonGoBackHoverImage
		{
			get {return this.buttonGoBackHoverImage;}
			set {this.buttonGoBackHoverImage = value; }
		}
		#endregion


		#endregion
	}
}
