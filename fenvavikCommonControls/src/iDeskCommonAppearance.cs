/*
 * Holds one process-wide set of appearance settings: fonts, colours and image file paths for the
 * background, text, title bars, tables, buttons, lines, gradients, bars and panels, plus a grid
 * layout XML path. Each public property reads and writes a private static field, so all instances
 * share one state, and a value assigned through any instance is what every other instance reads
 * next. The attributes feed design-time editing: Category groups a property, Description labels
 * it, Browsable and Bindable expose it, and Editor names its UITypeEditor. Font and colour fields
 * start as new objects, path strings start null, and no setter validates or notifies.
 */
namespace fenvavik.CommonControls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
		using fenvavik.utils;

	/// <summary>
	/// Instances carry no state of their own, because every field in the class is static.
	/// Constructing a new instance therefore resets nothing. Whichever instance is passed where an
	/// IAppearanceBase is expected, its properties return the same values. A value set through a
	/// property grid bound to one instance is what code reading another instance gets on its next
	/// read.
	/// </summary>
	public class iDeskCommonAppearance : fenvavik.ViewInterfaces.IAppearanceBase
	{ 
		//Background of the Application
		[Category("Common Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Text Style 1 Color")]
		public SerializableColor AppBackgroundColor
		{
			// Returns the shared appBackgroundColor field. Before any assignment, that is the
			// SerializableColor built by the field initializer, so a first read does not yield
			// null.
			get
			{
				return (appBackgroundColor);
			}

			// Stores the value exactly as given, with no null check, copy or range test. Assigning
			// null makes later reads return null for every instance.
			set
			{
				appBackgroundColor = value;
			}
		}

		/// <summary>
		/// Holds a path string, not an image: nothing in this class loads, resolves or checks the
		/// file. The getter returns null until something assigns it, because appBackgroundImage has
		/// no initializer. It carries the btnStyle1 category, so a categorized property grid lists
		/// it among the button images rather than next to AppBackgroundColor.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBackgroundImage
		{
			get
			{
				return (appBackgroundImage);
			}

			set
			{
				appBackgroundImage = value;
			}
		}

		//Texts of the Application
		[Category("Common Text Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Text Style 1")]
		public SerializableFont AppTextStyle1Font
		{
			// Reads appTextStyle1Font, the same field for every instance. The font and the colour
			// in AppTextStyle1Color are stored apart, so either can change without the other.
			get
			{
				return (appTextStyle1Font);
			}

			set
			{
				// Assigning replaces which object the static field refers to. An object handed out
				// earlier by the getter is not touched by this line; it simply stops being the
				// stored one, so code holding it keeps the old font.
				appTextStyle1Font =	value;
			}
		}

		[Category("Common Text Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Text Style 1 Color")]
		public SerializableColor AppTextStyle1Color
		{
			get
			{
				return (appTextStyle1Color);
			}

			set
			{
				appTextStyle1Color = value;
			}
		}

		/// <summary>
		/// Text style 2 has its own font and colour fields, so assignments to style 1 never affect
		/// it and the two styles can differ in any combination.
		/// </summary>
		[Category("Common Text Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Text Style 2")]
		public SerializableFont AppTextStyle2Font
		{
			get
			{
				return (appTextStyle2Font);
			}

			set
			{
				appTextStyle2Font = value;
			}
		}

		[Category("Common Text Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Text Style 2 Color")]
		public SerializableColor AppTextStyle2Color
		{
			get
			{
				return (appTextStyle2Color);
			}

			set
			{
				appTextStyle2Color = value;
			}
		}

		
		//Window Title Bar
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Window Title Bar Font")]
		public SerializableFont AppWindowTitleBarFont
		{
			// Reads appWindowTitleBarFont. This property and the next five share the
			// WindowTitleBar category and together hold the title bar's font, text colour, two
			// gradient colours, close button image and background image.
			get
			{
				return(appWindowTitleBarFont);
			}

			set
			{
				appWindowTitleBarFont = value;
			}
		}

		/// <summary>
		/// The text colour is independent of the gradient colours below. The class neither compares
		/// them for contrast nor relates them in any way.
		/// </summary>
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Window Title Bar Text Color")]
		public SerializableColor AppWindowTitleBarTextColor
		{
			get
			{
				return(appWindowTitleBarTextColor);
			}

			set
			{
				appWindowTitleBarTextColor = value;
			}
		}

		/// <summary>
		/// One end of a colour pair with AppWindowTitleBarGradientColour2. Only the two stops are
		/// stored; nothing here blends them or requires both to be set before they are read.
		/// </summary>
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Window Title Bar Text Color")]
		public SerializableColor AppWindowTitleBarGradientColour1
		{
			get
			{
				return(appWindowTitleBarGradientColour1);
			}

			set
			{
				appWindowTitleBarGradientColour1 = value;
			}
		}

		/// <summary>
		/// Second gradient stop, in its own field. Each stop begins as its own default-constructed
		/// SerializableColor, so reading either before assignment never gives null.
		/// </summary>
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Window Title Bar Text Color")]
		public SerializableColor AppWindowTitleBarGradientColour2
		{
			get
			{
				return(appWindowTitleBarGradientColour2);
			}

			set
			{
				appWindowTitleBarGradientColour2 = value;
			}
		}

		/// <summary>
		/// A path string for the close button's image, stored without checking that the file
		/// exists. It is null until assigned.
		/// </summary>
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Close button")]
		public string AppWindowTitleBarButtonClose
		{
			get
			{
				return(appWindowTitleBarButtonClose);
			}

			set
			{
				appWindowTitleBarButtonClose = value;
			}
		}

		/// <summary>
		/// Background image path for the title bar, kept apart from the two gradient colours. The
		/// class stores both and does not choose between them.
		/// </summary>
		[Category("Common WindowTitleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Bg image")]
		public string AppWindowTitleBarBackgroundImage
		{
			get
			{
				return(appWindowTitleBarBackgroundImage);
			}

			set
			{
				appWindowTitleBarBackgroundImage = value;
			}
		}


		//Section Title Bar
		[Category("Common WindowTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title X Large Font")]
		public SerializableFont AppSectionTitleXLargeFont
		{
			// Section titles come in three sizes here, X large, large and plain, and each size has
			// its own font field and colour field.
			get
			{
				return (appSectionTitleXLargeFont);
			}

			set
			{
				appSectionTitleXLargeFont = value;
			}
		}


		/// <summary>
		/// Colour for the extra-large title text, stored in appSectionTitleXLargeTextColor. It is
		/// unrelated to the large or plain title colours.
		/// </summary>
		[Category("Common WindowTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title X Large Text Color")]
		public SerializableColor AppSectionTitleXLargeTextColor
		{
			get
			{
				return (appSectionTitleXLargeTextColor);
			}

			set
			{
				appSectionTitleXLargeTextColor = value;
			}
		}

		/// <summary>
		/// Large title font, backed by appSectionTitleLargeFont. Replacing it leaves the X large
		/// and plain fonts as they were.
		/// </summary>
		[Category("Common WindowTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title Large Font")]
		public SerializableFont AppSectionTitleLargeFont
		{
			get
			{
				return (appSectionTitleLargeFont);
			}

			set
			{
				appSectionTitleLargeFont = value;
			}
		}


		[Category("Common WindowTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title Large Text Color")]
		public SerializableColor AppSectionTitleLargeTextColor
		{
			get
			{
				return (appSectionTitleLargeTextColor);
			}

			set
			{
				appSectionTitleLargeTextColor = value;
			}
		}
		/// <summary>
		/// The plain section title font and colour use the SectionTittleBar category string, while
		/// the X large and large pairs use WindowTittleBar. A categorized grid groups by exact
		/// category text, so it shows them in separate groups.
		/// </summary>
		[Category("Common SectionTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title Font")]
		public SerializableFont AppSectionTitleFont
		{
			get
			{
				return (appSectionTitleFont);
			}

			set
			{
				appSectionTitleFont = value;
			}
		}

		[Category("Common SectionTittleBar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Section Title Text Color")]
		public SerializableColor AppSectionTitleTextColor
		{
			get
			{
				return (appSectionTitleTextColor);
			}

			set
			{
				appSectionTitleTextColor = value;
			}
		}
		


		//Common TableHeader
		[Category("Common TableHeader")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Table Header Style Font")]
		public SerializableFont AppTableHeaderFont
		{
			// Table header and table body each get a font and colour pair. Header values live here
			// and in AppTableHeaderTextColor; body values live in AppTableBodyTextFont and
			// AppTableBodyTextColor.
			get
			{
				return (appTableHeaderFont);
			}

			set
			{
				appTableHeaderFont = value;
			}
		}

		[Category("Common TableHeader")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Table Header Text Color")]
		public SerializableColor AppTableHeaderTextColor
		{
			get
			{
				return (appTableHeaderTextColor);
			}

			set
			{
				appTableHeaderTextColor = value;
			}
		}

		//Common TableBody
		[Category("Common TableBody")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Table Body Style Font")]
		public SerializableFont AppTableBodyTextFont
		{
			// Backed by appTableBodyTextFont. A font assigned here replaces the shared one for
			// every instance at once, while the header font stays as it was.
			get
			{
				return (appTableBodyTextFont);
			}

			set
			{
				appTableBodyTextFont = value;
			}
		}

		[Category("Common TableBody")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Table Body Text Color")]
		public SerializableColor AppTableBodyTextColor
		{
			get
			{
				return (appTableBodyTextColor);
			}

			set
			{
				appTableBodyTextColor = value;
			}
		}

		//Button Style 1
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle1")]
		public SerializableFont AppBtnStyle1Font
		{
			// Backed by btnStyle1Font, whose name lacks the app prefix most fields use, so search
			// by that name when tracing it. The style 2 and style 3 fonts and plain text colours
			// follow the same naming.
			get
			{
				return (btnStyle1Font);
			}

			set
			{
				btnStyle1Font =	value;
			}
		}

		/// <summary>
		/// Backed by btnStyle1TextColor. The Over variant has its own field in
		/// AppBtnStyle1TextColorOver, so setting this colour leaves that one unchanged.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle1")]
		public SerializableColor AppBtnStyle1TextColor
		{
			get
			{
				return (btnStyle1TextColor);
			}

			set
			{
				btnStyle1TextColor = value;
			}
		}

		/// <summary>
		/// No setter in this class raises an event or notifies listeners. A control that has
		/// already read this colour keeps the old value until it reads the property again.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle1")]
		public SerializableColor AppBtnStyle1TextColorOver
		{
			get
			{
				return (appBtnStyle1TextColorOver);
			}

			set
			{
				appBtnStyle1TextColorOver = value;
			}
		}


		/// <summary>
		/// First of the btnStyle1 image paths. Most come in pairs in which the _ro name is a
		/// second, independent static string. Assigning one member of a pair leaves the other as it
		/// was, which is null if it was never set.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_NextRight
		{
			get
			{
				return (appBtnStyle1Image_NextRight);
			}

			set
			{
				appBtnStyle1Image_NextRight = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_NextRight_ro
		{
			get
			{
				return (appBtnStyle1Image_NextRight_ro);
			}

			set
			{
				appBtnStyle1Image_NextRight_ro = value;
			}
		}

		/// <summary>
		/// NextLeft and NextRight are separate entries with separate fields. Neither falls back to
		/// the other when it is null.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_NextLeft
		{
			get
			{
				return (appBtnStyle1Image_NextLeft);
			}

			set
			{
				appBtnStyle1Image_NextLeft = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_NextLeft_ro
		{
			get
			{
				return (appBtnStyle1Image_NextLeft_ro);
			}

			set
			{
				appBtnStyle1Image_NextLeft_ro = value;
			}
		}

		/// <summary>
		/// PreviousPage and NextPage each have an _ro partner, giving four static strings in all.
		/// There is no shared storage between them.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_PreviousPage
		{
			get
			{
				return (appBtnStyle1Image_PreviousPage);
			}

			set
			{
				appBtnStyle1Image_PreviousPage = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_PreviousPage_ro
		{
			get
			{
				return (appBtnStyle1Image_PreviousPage_ro);
			}

			set
			{
				appBtnStyle1Image_PreviousPage_ro = value;
			}
		}

		/// <summary>
		/// Backed by appBtnStyle1Image_NextPage. The _ro counterpart follows immediately and is
		/// stored on its own.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_NextPage
		{
			get
			{
				return (appBtnStyle1Image_NextPage);
			}

			set
			{
				appBtnStyle1Image_NextPage = value;
			}
		}
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_NextPage_ro
		{
			get
			{
				return (appBtnStyle1Image_NextPage_ro);
			}

			set
			{
				appBtnStyle1Image_NextPage_ro = value;
			}
		}

		/// <summary>
		/// PreviousLeft and PreviousRight mirror the NextLeft and NextRight pair. Again there is no
		/// shared storage or fallback between any of them.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_PreviousLeft
		{
			get
			{
				return (appBtnStyle1Image_PreviousLeft);
			}

			set
			{
				appBtnStyle1Image_PreviousLeft = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_PreviousLeft_ro
		{
			get
			{
				return (appBtnStyle1Image_PreviousLeft_ro);
			}

			set
			{
				appBtnStyle1Image_PreviousLeft_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_PreviousRight
		{
			get
			{
				return (appBtnStyle1Image_PreviousRight);
			}

			set
			{
				appBtnStyle1Image_PreviousRight = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_PreviousRight_ro
		{
			get
			{
				return (appBtnStyle1Image_PreviousRight_ro);
			}

			set
			{
				appBtnStyle1Image_PreviousRight_ro = value;
			}
		}

		/// <summary>
		/// The add images use four names, AddAll, AddAllToSelected, AddAllSelected and AddSelected.
		/// Each has its own _ro partner and its own pair of fields, and nothing relates one pair to
		/// another.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_AddAll
		{
			get
			{
				return (appBtnStyle1Image_AddAll);
			}

			set
			{
				appBtnStyle1Image_AddAll = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddAll_ro
		{
			get
			{
				return (appBtnStyle1Image_AddAll_ro);
			}

			set
			{
				appBtnStyle1Image_AddAll_ro = value;
			}
		}

		/// <summary>
		/// AddAllToSelected and AddAllSelected are distinct properties with distinct fields despite
		/// their near-identical names. Check which one a consumer reads before renaming either.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_AddAllToSelected
		{
			get
			{
				return (appBtnStyle1Image_AddAllToSelected);
			}

			set
			{
				appBtnStyle1Image_AddAllToSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddAllToSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_AddAllToSelected_ro);
			}

			set
			{
				appBtnStyle1Image_AddAllToSelected_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddAllSelected
		{
			get
			{
				return (appBtnStyle1Image_AddAllSelected);
			}

			set
			{
				appBtnStyle1Image_AddAllSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddAllSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_AddAllSelected_ro);
			}

			set
			{
				appBtnStyle1Image_AddAllSelected_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddSelected
		{
			get
			{
				return (appBtnStyle1Image_AddSelected);
			}

			set
			{
				appBtnStyle1Image_AddSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_AddSelected_ro);
			}

			set
			{
				appBtnStyle1Image_AddSelected_ro = value;
			}
		}

		/// <summary>
		/// ClearSelected and ClearAllSelected follow the same pair layout, which gives four
		/// independent static strings.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_ClearSelected
		{
			get
			{
				return (appBtnStyle1Image_ClearSelected);
			}

			set
			{
				appBtnStyle1Image_ClearSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_ClearSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_ClearSelected_ro);
			}

			set
			{
				appBtnStyle1Image_ClearSelected_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_ClearAllSelected
		{
			get
			{
				return (appBtnStyle1Image_ClearAllSelected);
			}

			set
			{
				appBtnStyle1Image_ClearAllSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_ClearAllSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_ClearAllSelected_ro);
			}

			set
			{
				appBtnStyle1Image_ClearAllSelected_ro = value;
			}
		}

		/// <summary>
		/// Cancel image path pair. Assigning either member leaves the other untouched.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Cancel
		{
			get
			{
				return (appBtnStyle1Image_Cancel);
			}

			set
			{
				appBtnStyle1Image_Cancel = value;
			}
		}

		
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_Cancel_ro
		{
			get
			{
				return (appBtnStyle1Image_Cancel_ro);
			}
			
			set
			{
				appBtnStyle1Image_Cancel_ro = value;
			}
		}

		/// <summary>
		/// The btnStyle1 Confirm pair is separate from AppBtnStyle3Image_Confirm further down. The
		/// names share a word but not a field.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Confirm
		{
			get
			{
				return (appBtnStyle1Image_Confirm);
			}

			set
			{
				appBtnStyle1Image_Confirm = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_Confirm_ro
		{
			get
			{
				return (appBtnStyle1Image_Confirm_ro);
			}

			set
			{
				appBtnStyle1Image_Confirm_ro = value;
			}
		}

		/// <summary>
		/// A btnStyle3 image declared among the btnStyle1 entries and backed by
		/// appBtnStyle3Image_Delete. It has no _ro partner.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_Delete
		{
			get
			{
				return (appBtnStyle3Image_Delete);
			}

			set
			{
				appBtnStyle3Image_Delete = value;
			}
		}

		/// <summary>
		/// Increase, Less and More each come as a pair of independent static strings. Each string
		/// is null until assigned.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Increase
		{
			get
			{
				return (appBtnStyle1Image_Increase);
			}

			set
			{
				appBtnStyle1Image_Increase = value;
			}
		}

		
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_Increase_ro
		{
			get
			{
				return (appBtnStyle1Image_Increase_ro);
			}

			set
			{
				appBtnStyle1Image_Increase_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Less
		{
			get
			{
				return (appBtnStyle1Image_Less);
			}

			set
			{
				appBtnStyle1Image_Less = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_Less_ro
		{
			get
			{
				return (appBtnStyle1Image_Less_ro);
			}

			set
			{
				appBtnStyle1Image_Less_ro = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_More
		{
			get
			{
				return (appBtnStyle1Image_More);
			}

			set
			{
				appBtnStyle1Image_More = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_More_ro
		{
			get
			{
				return (appBtnStyle1Image_More_ro);
			}

			set
			{
				appBtnStyle1Image_More_ro = value;
			}
		}

		/// <summary>
		/// Preview pair, stored like the others in two unrelated static strings.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Preview
		{
			get
			{
				return (appBtnStyle1Image_Preview);
			}

			set
			{
				appBtnStyle1Image_Preview = value;
			}
		}
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_Preview_ro
		{
			get
			{
				return (appBtnStyle1Image_Preview_ro);
			}

			set
			{
				appBtnStyle1Image_Preview_ro = value;
			}
		}

		/// <summary>
		/// ErrorStatus is stored exactly like the button images around it: a path pair with no
		/// state beyond the two strings.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_ErrorStatus
		{
			get
			{
				return (appBtnStyle1Image_ErrorStatus);
			}

			set
			{
				appBtnStyle1Image_ErrorStatus = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_ErrorStatus_ro
		{
			get
			{
				return (appBtnStyle1Image_ErrorStatus_ro);
			}

			set
			{
				appBtnStyle1Image_ErrorStatus_ro = value;
			}
		}

		/// <summary>
		/// This btnStyle1 RemoveAll is a different property and field from
		/// AppBtnStyle3Image_RemoveAll. Setting one style's image does not change the other's.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse image")]
		public string AppBtnStyle1Image_RemoveAll
		{
			get
			{
				return (appBtnStyle1Image_RemoveAll);
			}

			set
			{
				appBtnStyle1Image_RemoveAll = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_RemoveAll_ro
		{
			get
			{
				return (appBtnStyle1Image_RemoveAll_ro);
			}

			set
			{
				appBtnStyle1Image_RemoveAll_ro = value;
			}
		}

		/// <summary>
		/// RemoveSelected pair, independent of both RemoveAll properties.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse image")]
		public string AppBtnStyle1Image_RemoveSelected
		{
			get
			{
				return (appBtnStyle1Image_RemoveSelected);
			}

			set
			{
				appBtnStyle1Image_RemoveSelected = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_RemoveSelected_ro
		{
			get
			{
				return (appBtnStyle1Image_RemoveSelected_ro);
			}

			set
			{
				appBtnStyle1Image_RemoveSelected_ro = value;
			}
		}

		/// <summary>
		/// Reprocess pair, backed by appBtnStyle1Image_Reprocess and its _ro field.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse image")]
		public string AppBtnStyle1Image_Reprocess
		{
			get
			{
				return (appBtnStyle1Image_Reprocess);
			}

			set
			{
				appBtnStyle1Image_Reprocess = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 normal image")]
		public string AppBtnStyle1Image_Reprocess_ro
		{
			get
			{
				return (appBtnStyle1Image_Reprocess_ro);
			}

			set
			{
				appBtnStyle1Image_Reprocess_ro = value;
			}
		}

		/// <summary>
		/// AddProducts and AddSavedProducts each have a single field with no _ro partner.
		/// AddMoreProducts, EndOrder and EmptyCart, which follow, do have partners.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 image")]
		public string AppBtnStyle1Image_AddProducts
		{
			get
			{
				return (appBtnStyle1Image_AddProducts);
			}

			set
			{
				appBtnStyle1Image_AddProducts = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 image")]
		public string AppBtnStyle1Image_AddSavedProducts
		{
			get
			{
				return (appBtnStyle1Image_AddSavedProducts);
			}

			set
			{
				appBtnStyle1Image_AddSavedProducts = value;
			}
		}

		/// <summary>
		/// AddMoreProducts is unrelated in storage to AddProducts and AddSavedProducts, even though
		/// the three names overlap.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 image")]
		public string AppBtnStyle1Image_AddMoreProducts
		{
			get
			{
				return (appBtnStyle1Image_AddMoreProducts);
			}

			set
			{
				appBtnStyle1Image_AddMoreProducts = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_AddMoreProducts_ro
		{
			get
			{
				return (appBtnStyle1Image_AddMoreProducts_ro);
			}

			set
			{
				appBtnStyle1Image_AddMoreProducts_ro = value;
			}
		}

		/// <summary>
		/// EndOrder pair, two static strings that are null until assigned.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 image")]
		public string AppBtnStyle1Image_EndOrder
		{
			get
			{
				return (appBtnStyle1Image_EndOrder);
			}

			set
			{
				appBtnStyle1Image_EndOrder = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_EndOrder_ro
		{
			get
			{
				return (appBtnStyle1Image_EndOrder_ro);
			}

			set
			{
				appBtnStyle1Image_EndOrder_ro = value;
			}
		}

		/// <summary>
		/// EmptyCart pair, the last btnStyle1 image entry. Its _ro partner follows immediately.
		/// </summary>
		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 image")]
		public string AppBtnStyle1Image_EmptyCart
		{
			get
			{
				return (appBtnStyle1Image_EmptyCart);
			}

			set
			{
				appBtnStyle1Image_EmptyCart = value;
			}
		}

		[Category("Common btnStyle1")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle1 mouse over image")]
		public string AppBtnStyle1Image_EmptyCart_ro
		{
			get
			{
				return (appBtnStyle1Image_EmptyCart_ro);
			}

			set
			{
				appBtnStyle1Image_EmptyCart_ro = value;
			}
		}

		//Button Style 2
		[Category("Common btnStyle2")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle2")]
		public SerializableFont AppBtnStyle2Font
		{
			// Button style 2 has only a font and two text colours in this class, with no image
			// paths. Each value sits in its own static field.
			get
			{
				return (btnStyle2Font);
			}

			set
			{
				btnStyle2Font =	value;
			}
		}

		[Category("Common btnStyle2")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle2")]
		public SerializableColor AppBtnStyle2TextColor
		{
			// Backed by btnStyle2TextColor, which is separate from the Over colour in
			// appBtnStyle2TextColorOver.
			get
			{
				return (btnStyle2TextColor);
			}

			set
			{
				btnStyle2TextColor = value;
			}
		}

		[Category("Common btnStyle2")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle2")]
		public SerializableColor AppBtnStyle2TextColorOver
		{
			get
			{
				return (appBtnStyle2TextColorOver);
			}

			set
			{
				appBtnStyle2TextColorOver = value;
			}
		}

		
		//Button Style 3
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle3")]
		public SerializableFont AppBtnStyle3Font
		{
			// Button style 3 combines a font and two text colours with a background image pair and
			// many per-action image paths declared further down.
			get
			{
				return (btnStyle3Font);
			}

			set
			{
				btnStyle3Font =	value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle3")]
		public SerializableColor AppBtnStyle3TextColor
		{
			get
			{
				return (btnStyle3TextColor);
			}

			set
			{
				btnStyle3TextColor = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle3")]
		public SerializableColor AppBtnStyle3TextColorOver
		{
			get
			{
				return (appBtnStyle3TextColorOver);
			}

			set
			{
				appBtnStyle3TextColorOver = value;
			}
		}

		//Button Style 4
		[Category("Common btnStyle4")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("btnStyle4")]
		public SerializableColor AppBtnStyle4TextColorOver
		{
			// Style 4 has no font or plain text colour property in this class. It has only this
			// colour and the two background image paths.
			get
			{
				return (appBtnStyle4TextColorOver);
			}

			set
			{
				appBtnStyle4TextColorOver = value;
			}
		}

		/// <summary>
		/// Background image pair for style 3. The plain and _ro paths are independent, and either
		/// may be null while the other is set.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 background image")]
		public string AppBtnStyle3BackgroundImage
		{
			get
			{
				return (appBtnStyle3BackgroundImage);
			}

			set
			{
				appBtnStyle3BackgroundImage = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 background image mouseOver")]
		public string AppBtnStyle3BackgroundImage_ro
		{
			get
			{
				return (appBtnStyle3BackgroundImage_ro);
			}

			set
			{
				appBtnStyle3BackgroundImage_ro = value;
			}
		}
		
		//Button Style 4
		[Category("Common btnStyle4")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle4 background image mouseOver")]
		public string AppBtnStyle4BackgroundImage_ro
		{
			// The _ro background image for style 4 is declared ahead of its plain counterpart,
			// AppBtnStyle4BackgroundImage. Each has its own field, and neither supplies a value
			// for the other.
			get
			{
				return (appBtnStyle4BackgroundImage_ro);
			}

			set
			{
				appBtnStyle4BackgroundImage_ro = value;
			}
		}

		[Category("Common btnStyle4")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle4 background image")]
		public string AppBtnStyle4BackgroundImage
		{
			get
			{
				return (appBtnStyle4BackgroundImage);
			}

			set
			{
				appBtnStyle4BackgroundImage = value;
			}
		}

		/// <summary>
		/// None of the btnStyle3 action images from here on has an _ro partner. Each is one static
		/// string that stays null until assigned.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_Send
		{
			get
			{
				return (appBtnStyle3Image_Send);
			}

			set
			{
				appBtnStyle3Image_Send = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_DontSend
		{
			get
			{
				return (appBtnStyle3Image_DontSend);
			}

			set
			{
				appBtnStyle3Image_DontSend = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_Details
		{
			get
			{
				return (appBtnStyle3Image_Details);
			}

			set
			{
				appBtnStyle3Image_Details = value;
			}
		}

		/// <summary>
		/// BurnCd image path, backed by appBtnStyle3Image_BurnCd.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_BurnCd
		{
			get
			{
				return (appBtnStyle3Image_BurnCd);
			}

			set
			{
				appBtnStyle3Image_BurnCd = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_AddToAll
		{
			get
			{
				return (appBtnStyle3Image_AddToAll);
			}

			set
			{
				appBtnStyle3Image_AddToAll = value;
			}
		}

		/// <summary>
		/// Style 3 RemoveAll, distinct from the btnStyle1 RemoveAll pair above.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_RemoveAll
		{
			get
			{
				return (appBtnStyle3Image_RemoveAll);
			}

			set
			{
				appBtnStyle3Image_RemoveAll = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_RemoveFromAll
		{
			get
			{
				return (appBtnStyle3Image_RemoveFromAll);
			}

			set
			{
				appBtnStyle3Image_RemoveFromAll = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_ApplyToAll
		{
			get
			{
				return (appBtnStyle3Image_ApplyToAll);
			}

			set
			{
				appBtnStyle3Image_ApplyToAll = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 image")]
		public string AppBtnStyle3Image_PrintBrief
		{
			get
			{
				return (appBtnStyle3Image_PrintBrief);
			}

			set
			{
				appBtnStyle3Image_PrintBrief = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_Duplicate
		{
			get
			{
				return (appBtnStyle3Image_Duplicate);
			}

			set
			{
				appBtnStyle3Image_Duplicate = value;
			}
		}

		/// <summary>
		/// This property is named with Style1 but carries the btnStyle3 category. The grid shows it
		/// under btnStyle3, code finds it by its Style1 name, and both routes lead to
		/// appBtnStyle1Image_CancelSendOrder.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Cancel send order")]
		public string AppBtnStyle1Image_CancelSendOrder
		{
			get
			{
				return (appBtnStyle1Image_CancelSendOrder);
			}

			set
			{
				appBtnStyle1Image_CancelSendOrder = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_EditAlbum
		{
			get
			{
				return (appBtnStyle3Image_EditAlbum);
			}

			set
			{
				appBtnStyle3Image_EditAlbum = value;
			}
		}
		
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_ExportAlbum
		{
			get
			{
				return (appBtnStyle3Image_ExportAlbum);
			}

			set
			{
				appBtnStyle3Image_ExportAlbum = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_ImportAlbum
		{
			get
			{
				return (appBtnStyle3Image_ImportAlbum);
			}

			set
			{
				appBtnStyle3Image_ImportAlbum = value;
			}
		}

		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_Search
		{
			get
			{
				return (appBtnStyle3Image_Search);
			}

			set
			{
				appBtnStyle3Image_Search = value;
			}
		}

		/// <summary>
		/// Style 3 Confirm has a single field, unlike the btnStyle1 Confirm pair.
		/// </summary>
		[Category("Common btnStyle3")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("btnStyle3 normal image")]
		public string AppBtnStyle3Image_Confirm
		{
			get
			{
				return (appBtnStyle3Image_Confirm);
			}

			set
			{
				appBtnStyle3Image_Confirm = value;
			}
		}

		/// <summary>
		/// A separator image path grouped with the line colours. Being a string, it starts null,
		/// while the colour properties around it start as new SerializableColor objects.
		/// </summary>
		[Category("Common Horizontal and Vertical Lines")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Button Image Separator Image")]
		public string AppButtonSeparatorImage
		{
			get
			{
				return (appButtonSeparatorImage);
			}

			set
			{
				appButtonSeparatorImage = value;
			}
		}

		/// <summary>
		/// Backed by horizontalLineColor, one of the few fields without the app prefix.
		/// </summary>
		[Category("Common Horizontal and Vertical Lines")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor HorizontalLineColor
		{
			get
			{
				return (horizontalLineColor);
			}

			set
			{
				horizontalLineColor = value;
			}
		}

		/// <summary>
		/// The two border line colours are separate fields, and setting one leaves the other
		/// unchanged.
		/// </summary>
		[Category("Common Horizontal and Vertical Lines")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppBorderLineColor1
		{
			get
			{
				return (appBorderLineColor1);
			}

			set
			{
				appBorderLineColor1 = value;
			}
		}

		[Category("Common Horizontal and Vertical Lines")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppBorderLineColor2
		{
			get
			{
				return (appBorderLineColor2);
			}

			set
			{
				appBorderLineColor2 = value;
			}
		}

		/// <summary>
		/// Progress bar colour, backed by appProgressBarColor.
		/// </summary>
		[Category("Common Progress bar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Progress bar")]
		public SerializableColor AppProgressBarColor
		{
			get
			{
				return (appProgressBarColor);
			}

			set
			{
				appProgressBarColor = value;
			}
		}

		/// <summary>
		/// Two gradient styles, each a pair of colours in separate static fields. The class stores
		/// the stops only and does not relate style 1 to style 2 or to the title bar gradient.
		/// </summary>
		[Category("Common Gradients")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppGradientStyle1_Colour1
		{
			get
			{
				return (appGradientStyle1_Colour1);
			}

			set
			{
				appGradientStyle1_Colour1 = value;
			}
		}

		[Category("Common Gradients")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppGradientStyle1_Colour2
		{
			get
			{
				return (appGradientStyle1_Colour2);
			}

			set
			{
				appGradientStyle1_Colour2 = value;
			}
		}

		[Category("Common Gradients")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppGradientStyle2_Colour1
		{
			get
			{
				return (appGradientStyle2_Colour1);
			}

			set
			{
				appGradientStyle2_Colour1 = value;
			}
		}

		[Category("Common Gradients")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Horizontal Line Color")]
		public SerializableColor AppGradientStyle2_Colour2
		{
			get
			{
				return (appGradientStyle2_Colour2);
			}

			set
			{
				appGradientStyle2_Colour2 = value;
			}
		}
		
		/// <summary>
		/// The top panel has three path strings: a left image, a right image and a texture. Each is
		/// independent and null until assigned.
		/// </summary>
		[Category("Common Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Imagen izquierda del panel superior")]
		public string AppTopPanelLeftImage
		{
			get
			{
				return (appTopPanelLeftImage);
			}

			set
			{
				appTopPanelLeftImage = value;
			}
		}

		[Category("Common Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Imagen derecha del panel superior")]
		public string AppTopPanelRightImage
		{
			get
			{
				return (appTopPanelRightImage);
			}

			set
			{
				appTopPanelRightImage = value;
			}
		}
		
		[Category("Common Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Textura de fondo del panel superior")]
		public string AppTopPanelTexture
		{
			get
			{
				return (appTopPanelTexture);
			}

			set
			{
				appTopPanelTexture = value;
			}
		}

		/// <summary>
		/// Bottom panel texture path, stored like the top panel strings.
		/// </summary>
		[Category("Common Barra Inferior")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Textura de fondo de la barra inferior")]
		public string AppBottomPanelTexture
		{
			get
			{
				return (appBottomPanelTexture);
			}

			set
			{
				appBottomPanelTexture = value;
			}
		}

		/// <summary>
		/// Main panel texture path, backed by appMainPanelTexture.
		/// </summary>
		[Category("Common Panel Principal")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Textura de fondo de la panel principal")]
		public string AppMainPanelTexture
		{
			get
			{
				return (appMainPanelTexture);
			}

			set
			{
				appMainPanelTexture = value;
			}
		}

		/// <summary>
		/// Path to a grid layout XML file, kept in strGridPressetLayoutXML. This class never opens,
		/// parses or checks it, so an empty or missing path passes through unchanged.
		/// </summary>
		[Category("Common Common Styles")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("XML style path")]
		public string GridPressetLayoutXML
		{
			get
			{
				return (strGridPressetLayoutXML);
			}

			set
			{
				strGridPressetLayoutXML = value;
			}
		}

		/// <summary>
		/// The scroll bar colour shares the Progress bar category with AppProgressBarColor but has
		/// its own field.
		/// </summary>
		[Category("Common Progress bar")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Progress bar")]
		public SerializableColor AppScrollBarColor
		{
			get
			{
				return (appScrollBarColor);
			}

			set
			{
				appScrollBarColor = value;
			}
		}

		
		//Declare the images in the application style
		private static SerializableColor appBackgroundColor = new SerializableColor();

		/// <summary>
		/// Path fields like this one have no initializer, so they stay null from type
		/// initialization until a setter assigns them.
		/// </summary>
		private static string appBackgroundImage;
		
		//Declare the fonts in the application style
		private static SerializableFont appTextStyle1Font = new SerializableFont();

		/// <summary>
		/// Static initializers such as this one run once, before the type's static fields are first
		/// used. Every instance therefore starts from the same default objects.
		/// </summary>
		private static SerializableColor appTextStyle1Color = new SerializableColor();

		private static SerializableFont appTextStyle2Font = new SerializableFont();

		private static SerializableColor appTextStyle2Color = new SerializableColor();

		//Window title Bar
		private static SerializableFont appWindowTitleBarFont = new SerializableFont();
		
		private static SerializableColor appWindowTitleBarTextColor = new SerializableColor();

		private static SerializableColor appWindowTitleBarGradientColour1 = new SerializableColor();

		private static SerializableColor appWindowTitleBarGradientColour2 = new SerializableColor();

		/// <summary>
		/// Close button path for the title bar. Like the background image path beside it, it starts
		/// null.
		/// </summary>
		private static string appWindowTitleBarButtonClose;

		private static string appWindowTitleBarBackgroundImage;


		//Section Title Bar
		private static SerializableFont appSectionTitleXLargeFont = new SerializableFont();

		/// <summary>
		/// The section title fields follow the X large, large, plain order of their properties, as
		/// font then colour.
		/// </summary>
		private static SerializableColor appSectionTitleXLargeTextColor = new SerializableColor();


		private static SerializableFont appSectionTitleLargeFont = new SerializableFont();

		private static SerializableColor appSectionTitleLargeTextColor = new SerializableColor();


		private static SerializableFont appSectionTitleFont = new SerializableFont();

		private static SerializableColor appSectionTitleTextColor = new SerializableColor();


		//Table Header
		private static SerializableFont appTableHeaderFont = new SerializableFont();

		private static SerializableColor appTableHeaderTextColor = new SerializableColor();
		
		//Table Body
		private static SerializableFont appTableBodyTextFont = new SerializableFont();

		private static SerializableColor appTableBodyTextColor = new SerializableColor();

		//Button Styles
		private static SerializableFont btnStyle1Font = new SerializableFont();

		/// <summary>
		/// Button style 1's font and colour fields use the btnStyle1 prefix rather than app, while
		/// the Over colour field returns to the app prefix.
		/// </summary>
		private static SerializableColor btnStyle1TextColor = new SerializableColor();

		private static SerializableColor appBtnStyle1TextColorOver = new SerializableColor();

		/// <summary>
		/// Each image entry pairs a plain field with an _ro field on adjacent lines. Both are
		/// ordinary static strings with no link between them.
		/// </summary>
		private static string appBtnStyle1Image_NextRight;
		private static string appBtnStyle1Image_NextRight_ro;

		private static string appBtnStyle1Image_NextLeft;
		private static string appBtnStyle1Image_NextLeft_ro;

		private static string appBtnStyle1Image_PreviousPage;
		private static string appBtnStyle1Image_PreviousPage_ro;

		private static string appBtnStyle1Image_NextPage;
		private static string appBtnStyle1Image_NextPage_ro;

		private static string appBtnStyle1Image_PreviousLeft;
		private static string appBtnStyle1Image_PreviousLeft_ro;

		private static string appBtnStyle1Image_PreviousRight;
		private static string appBtnStyle1Image_PreviousRight_ro;

		private static string appBtnStyle1Image_AddAll;
		private static string appBtnStyle1Image_AddAll_ro;

		private static string appBtnStyle1Image_AddAllToSelected;
		private static string appBtnStyle1Image_AddAllToSelected_ro;

		private static string appBtnStyle1Image_AddAllSelected;
		private static string appBtnStyle1Image_AddAllSelected_ro;

		private static string appBtnStyle1Image_AddSelected;
		private static string appBtnStyle1Image_AddSelected_ro;

		private static string appBtnStyle1Image_ClearSelected;
		private static string appBtnStyle1Image_ClearSelected_ro;

		private static string appBtnStyle1Image_ClearAllSelected;
		private static string appBtnStyle1Image_ClearAllSelected_ro;

		private static string appBtnStyle1Image_Cancel;
		private static string appBtnStyle1Image_Cancel_ro;

		private static string appBtnStyle1Image_Confirm;
		private static string appBtnStyle1Image_Confirm_ro;

		/// <summary>
		/// Backs the btnStyle3 Delete property but is declared among the btnStyle1 image fields. It
		/// has no _ro partner.
		/// </summary>
		private static string appBtnStyle3Image_Delete;
		
		private static string appBtnStyle1Image_Increase;
		private static string appBtnStyle1Image_Increase_ro;

		private static string appBtnStyle1Image_Less;
		private static string appBtnStyle1Image_Less_ro;

		private static string appBtnStyle1Image_More;
		private static string appBtnStyle1Image_More_ro;

		private static string appBtnStyle1Image_Preview;
		private static string appBtnStyle1Image_Preview_ro;

		private static string appBtnStyle1Image_ErrorStatus;
		private static string appBtnStyle1Image_ErrorStatus_ro;

		private static string appBtnStyle1Image_RemoveAll;
		private static string appBtnStyle1Image_RemoveAll_ro;

		private static string appBtnStyle1Image_RemoveSelected;
		private static string appBtnStyle1Image_RemoveSelected_ro;

		private static string appBtnStyle1Image_Reprocess;
		private static string appBtnStyle1Image_Reprocess_ro;
		
		/// <summary>
		/// AddProducts and AddSavedProducts have a single field each.
		/// </summary>
		private static string appBtnStyle1Image_AddProducts;

		private static string appBtnStyle1Image_AddSavedProducts;

		private static string appBtnStyle1Image_AddMoreProducts;
		private static string appBtnStyle1Image_AddMoreProducts_ro;

		private static string appBtnStyle1Image_EndOrder;
		private static string appBtnStyle1Image_EndOrder_ro;

		private static string appBtnStyle1Image_EmptyCart;
		private static string appBtnStyle1Image_EmptyCart_ro;



		/// <summary>
		/// The style 2 font and colour fields are created at type initialization, like the other
		/// font and colour fields.
		/// </summary>
		private static SerializableFont btnStyle2Font = new SerializableFont();

		private static SerializableColor btnStyle2TextColor = new SerializableColor();

		private static SerializableColor appBtnStyle2TextColorOver = new SerializableColor();
		
		
		private static SerializableFont btnStyle3Font = new SerializableFont();

		private static SerializableColor btnStyle3TextColor = new SerializableColor();

		private static SerializableColor appBtnStyle3TextColorOver = new SerializableColor();

		/// <summary>
		/// Style 4's only colour field; there are no style 4 font or plain text colour fields.
		/// </summary>
		private static SerializableColor appBtnStyle4TextColorOver = new SerializableColor();


		private static string appBtnStyle3BackgroundImage;

		private static string appBtnStyle3BackgroundImage_ro;

		private static string appBtnStyle4BackgroundImage_ro;

		private static string appBtnStyle4BackgroundImage;


		/// <summary>
		/// The style 3 action image fields below are single strings, none with an _ro partner.
		/// </summary>
		private static string appBtnStyle3Image_Send;

		private static string appBtnStyle3Image_DontSend;

		private static string appBtnStyle3Image_Details;

		private static string appBtnStyle3Image_BurnCd;

		private static string appBtnStyle3Image_AddToAll;

		private static string appBtnStyle3Image_RemoveAll;
		
		private static string appBtnStyle3Image_RemoveFromAll;

		private static string appBtnStyle3Image_ApplyToAll;

		private static string appBtnStyle3Image_PrintBrief;

		private static string appBtnStyle3Image_Duplicate;

		/// <summary>
		/// Backs the btnStyle3-category CancelSendOrder property, despite the Style1 in its name.
		/// </summary>
		private static string appBtnStyle1Image_CancelSendOrder;

		private static string appBtnStyle3Image_EditAlbum;

		private static string appBtnStyle3Image_ExportAlbum;

		private static string appBtnStyle3Image_ImportAlbum;

		private static string appBtnStyle3Image_Search;

		private static string appBtnStyle3Image_Confirm;

		//Defining aspect variables
		private static string appButtonSeparatorImage;
		
		/// <summary>
		/// The line and border colours start as default-constructed objects, so their getters do
		/// not return null before assignment.
		/// </summary>
		private static SerializableColor horizontalLineColor = new SerializableColor();

		private static SerializableColor appBorderLineColor1 = new SerializableColor();

		private static SerializableColor appBorderLineColor2 = new SerializableColor();

		private static SerializableColor appProgressBarColor = new SerializableColor();

		/// <summary>
		/// Gradient style fields, two stops per style, each initialized separately.
		/// </summary>
		private static SerializableColor appGradientStyle1_Colour1 = new SerializableColor();

		private static SerializableColor appGradientStyle1_Colour2 = new SerializableColor();

		private static SerializableColor appGradientStyle2_Colour1 = new SerializableColor();

		private static SerializableColor appGradientStyle2_Colour2 = new SerializableColor();

		/// <summary>
		/// Panel image and texture paths, all null until assigned.
		/// </summary>
		private static string appTopPanelLeftImage;

		private static string appTopPanelRightImage;

		private static string appTopPanelTexture;

		private static string appBottomPanelTexture;

		private static string appMainPanelTexture;

		/// <summary>
		/// Backs GridPressetLayoutXML. It is a string like the other paths, so it is null until
		/// set.
		/// </summary>
		private static string strGridPressetLayoutXML;

		/// <summary>
		/// Last field. Like the other colour fields it is created at type initialization, so
		/// AppScrollBarColor returns an object until something assigns null.
		/// </summary>
		private static SerializableColor appScrollBarColor = new SerializableColor();



	}
}
