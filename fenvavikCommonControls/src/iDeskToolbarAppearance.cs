/*
 * Holds the appearance settings for a toolbar: two image file paths, plus fonts, colours and an
 * item background image for a language combo box. Each setting is a private field with a default
 * value, exposed through a plain get/set property. Designer attributes on each property place it
 * in the property grid under a category and choose the editor used to change it. There is no logic
 * beyond storing and returning values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using fenvavik.utils;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Extends iDeskCommonAppearance with toolbar-specific settings. No setter validates its input,
	/// so any value, null included, is stored as given.
	/// </summary>
	public class iDeskToolbarAppearance : iDeskCommonAppearance
	{
		#region private attributes
		/// <summary>
		/// Image path fields start as empty strings and are meant to be chosen through
		/// RelativeFileNameEditor in the designer.
		/// </summary>
		private string				appCompositionImage			= string.Empty;
		private string				appCopiesImage				= string.Empty;

		/// <summary>
		/// Each font field gets its own SerializableFont wrapping a separately created Verdana 10
		/// bold Font, so the combo font and the item font start as distinct objects.
		/// </summary>
		private SerializableFont			appComboLanguagesNewFont				= new SerializableFont(new Font("Verdana", 10, FontStyle.Bold));
		private SerializableColor			appComboLanguagesNewTextColor			= new SerializableColor(Color.FromArgb(77,95,105));
		private SerializableFont			appComboLanguagesNewItemFont			= new SerializableFont(new Font("Verdana", 10, FontStyle.Bold));
		private SerializableColor			appComboLanguagesNewItemTextColor		= new SerializableColor(Color.FromArgb(77,95,105));
		private string				appComboLanguagesNewItemBGImage			= string.Empty;

		/// <summary>
		/// Both button colours start at RGB 77,95,105, the same value the text colour fields use.
		/// </summary>
		private SerializableColor			appComboLanguagesNewButtonForeColor		= new SerializableColor(Color.FromArgb(77,95,105));
		private SerializableColor			appComboLanguagesNewButtonBackColor		= new SerializableColor(Color.FromArgb(77,95,105));
		#endregion

		/// <summary>
		/// Does nothing itself; every default comes from the field initializers above.
		/// </summary>
		public iDeskToolbarAppearance()
		{
		}

		#region Public Member
		/// <summary>
		/// Browsable and Category show this property in the designer's property grid under
		/// "Composition Image". The Editor attribute opens RelativeFileNameEditor when the value is
		/// edited.
		/// </summary>
		[Bindable(true), Browsable(true), Category("Composition Image")]
		[Editor(typeof (RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen de Compositions")]
		public string AppCompositionImage
		{
			get
			{
				return appCompositionImage;
			}
			set
			{
				appCompositionImage = value;
			}
		}

		[Bindable(true), Browsable(true), Category("Copies Image")]
		[Editor(typeof (RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen de Compositions")]
		public string AppCopiesImage
		{
			get
			{
				return appCopiesImage;
			}
			set
			{
				appCopiesImage = value;
			}
		}

		/// <summary>
		/// SerializeFontEditor edits the wrapped font in the designer. The setter replaces the
		/// whole SerializableFont reference rather than changing the current one.
		/// </summary>
		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del Combo")]
		public SerializableFont AppComboLanguagesNewFont
		{
			get
			{
				return appComboLanguagesNewFont;
			}
			set
			{
				appComboLanguagesNewFont = value;
			}
		}

		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		public SerializableColor AppComboLanguagesNewTextColor
		{
			get
			{
				return appComboLanguagesNewTextColor;
			}
			set
			{
				appComboLanguagesNewTextColor = value;
			}
		}

		/// <summary>
		/// Kept separate from AppComboLanguagesNewFont, so the font for the combo's items can
		/// differ from the font of the combo itself.
		/// </summary>
		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del Combo")]
		public SerializableFont AppComboLanguagesNewItemFont
		{
			get
			{
				return appComboLanguagesNewItemFont;
			}
			set
			{
				appComboLanguagesNewItemFont = value;
			}
		}

		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		public SerializableColor AppComboLanguagesNewItemTextColor
		{
			get
			{
				return appComboLanguagesNewItemTextColor;
			}
			set
			{
				appComboLanguagesNewItemTextColor = value;
			}
		}

		/// <summary>
		/// Uses the same relative-file-name editor as the toolbar image paths.
		/// </summary>
		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen de Compositions")]
		public string AppComboLanguagesNewItemBGImage
		{
			get
			{
				return appComboLanguagesNewItemBGImage;
			}
			set
			{
				appComboLanguagesNewItemBGImage = value;
			}
		}

		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		public SerializableColor AppComboLanguagesNewButtonForeColor
		{
			get
			{
				return appComboLanguagesNewButtonForeColor;
			}
			set
			{
				appComboLanguagesNewButtonForeColor = value;
			}
		}

		/// <summary>
		/// Edited through SerializeColorEditor like the other colour properties; the stored
		/// reference is replaced on set.
		/// </summary>
		[Bindable(true), Browsable(true), Category("Language Combo")]
		[Editor(typeof (SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		public SerializableColor AppComboLanguagesNewButtonBackColor
		{
			get
			{
				return appComboLanguagesNewButtonBackColor;
			}
			set
			{
				appComboLanguagesNewButtonBackColor = value;
			}
		}
		#endregion
	}
}
