/*
 * Names document summary fields such as title, author, dates and counts as consecutive integer
 * values.
 */
namespace Fenvavik.Win32
{
	internal enum ValorSumarioE
	{
		/// <summary>
		/// Values count up from zero, so SUBJECT is 1 and FINAL is 33; inserting a member shifts
		/// every later value.
		/// </summary>
		TITLE = 0,
		SUBJECT,
		AUTHOR,
		KEYWORDS,
		COMMENTS,
		TEMPLATE,
		LASTAUTHOR,
		REVNUMBER,
		EDITTIME,
		LASTPRINTED,
		CREATE_DTM,
		LASTSAVE_DTM,
		PAGECOUNT,
		WORDCOUNT,
		CHARCOUNT,
		THUMBNAIL,
		APPNAME,
		DOC_SECURITY,
		CATEGORY,
		PRESFORMAT,
		BYTECOUNT,
		LINECOUNT,
		PARCOUNT,
		SLIDECOUNT,
		NOTECOUNT,
		HIDDENCOUNT,
		MMCLIPCOUNT,
		SCALE,
		HEADINGPAIR,
		DOCPARTS,
		MANAGER,
		COMPANY,
		LINKSDIRTY,
		FINAL
	}
}
