/*
 * Edit record for a red, green and blue adjustment triple, tagged MEGACOLOR by its three-argument
 * constructor. Two records match only when all three doubles are exactly equal, with no tolerance.
 */
using System;
using Leadtools.ImageProcessing.Color;
namespace fenvavik.utils.Image.ImageEdit
{
    /// <summary>
    /// Summary description for MegaColor.
    /// </summary>
    [Serializable]
    public class MegaColor : EditCommand
    {

        private SelectiveColorCommand command = new SelectiveColorCommand();

        double rval;
        public double ValueRed
        {
            get { return rval; }
            set { rval = value; }
        }

        double gval;
        public double ValueGreen
        {
            get { return gval; }
            set { gval = value; }
        }

        double bval;
        public double ValueBlue
        {
            get { return bval; }
            set { bval = value; }
        }



        /// <summary>
        /// Built without arguments, the values start at 0 and CommandType stays at the enum
        /// default, REDEYES, until it is assigned.
        /// </summary>
        public MegaColor()
        {
        }

        public MegaColor(double red, double green, double blue)
        {
            rval = red;
            gval = green;
            bval = blue;

            this.CommandType = EditCommand.ImageCommandType.MEGACOLOR;

        }


        /// <summary>
        /// The checks run in the order null, type, red, green, blue, and return false at the first
        /// difference.
        /// </summary>
        public override bool IsSameCommand(EditCommand cmd)
        {
            if (cmd == null)
                return false;

            if (!(cmd is MegaColor))
                return false;

            if (this.ValueRed != ((MegaColor)cmd).ValueRed)
                return false;

            if (this.ValueGreen != ((MegaColor)cmd).ValueGreen)
                return false;

            if (this.ValueBlue != ((MegaColor)cmd).ValueBlue)
                return false;

            return true;
        }



    }

}
