/*
 * Carries the chosen image file paths to handlers of the controller's AddMy events. The list is
 * stored as passed, and the property can replace it.
 */
using System;
using System.Collections;

namespace fenvavik.iDesk.MaterialNavigator
{
    /// <summary>
    /// represents info used by AddMaterialEventHandler
    /// </summary>
    public class AddMaterialEventArgs : EventArgs
    {
        private ArrayList imagesfilepaths;

        public AddMaterialEventArgs(ArrayList imagesfilepaths)
        {
            this.imagesfilepaths = imagesfilepaths;
        }

        #region atributes
        public ArrayList ImagesFilePaths
        {
            get { return this.imagesfilepaths; }
            set { this.imagesfilepaths = value; }
        }
        #endregion
    }
}
