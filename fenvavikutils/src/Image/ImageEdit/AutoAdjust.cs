/*
 * Edit record for an automatic colour-level adjustment, identified by its
 * AutoColorLevelCommandType and its flags.
 */
using System;
using Leadtools.ImageProcessing.Color;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for AutoAdjust.
	/// </summary>
	[Serializable]
	public class AutoAdjust: EditCommand
	{
		
		AutoColorLevelCommandType _cType;
		AutoColorLevelCommandFlags _cFlag;

		/// <summary>
		/// Two AutoAdjust records match only when both their type and their flags are equal.
		/// </summary>
		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is AutoAdjust) )
				return false;

			if ( this.cType != ((AutoAdjust)cmd).cType )
				return false;

			if ( this.cFlag != ((AutoAdjust)cmd).cFlag )
				return false;

			return true;
		}
	
		public AutoColorLevelCommandType cType
		{
			get { return _cType; }
			set { _cType = value; }
		}

		public AutoColorLevelCommandFlags cFlag
		{
			get {return _cFlag;}
			set {_cFlag = value;}
		}


		/// <summary>
		/// When built without arguments, CommandType stays at the enum default, its first member
		/// REDEYES, until it is set.
		/// </summary>
		public AutoAdjust()
		{
		}

		public AutoAdjust(AutoColorLevelCommandType t, AutoColorLevelCommandFlags aFlag)
		{
			this.cType = t;
			this.cFlag = aFlag;
			CommandType =  EditCommand.ImageCommandType.AUTOADJUST;
		}


	}
}
