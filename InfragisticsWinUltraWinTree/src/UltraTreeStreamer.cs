/*
 * Carries an UltraTree's state through .NET serialization. The internal fields hold values for the
 * tree's serialized properties, but writing this object does not write those fields itself: it
 * hands the SerializationInfo to the tree's own serialization routine. When no tree is attached,
 * GetObjectData adds nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree {
    #region UltraTreeStreamer
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class UltraTreeStreamer : ISerializable {

        /// <summary>
        /// Tree whose SerializationHelper writes the data; while this is null, GetObjectData
        /// returns without writing anything.
        /// </summary>
        private UltraTree tree;

        // "serialize" properties
        internal bool allowKeyboardSearch;
        internal bool allowAutoDragScrolling;
        internal Infragistics.Win.AppearanceHolder appearanceHolder;
        internal Infragistics.Win.AppearancesCollection appearances;
        internal int autoDragExpandDelay;
        internal UIElementBorderStyle borderStyle;
        internal bool fullRowSelect;
        internal bool hideSelection;
        internal int imagePadding;
        internal Color imageTransparentColor;
        internal int indent;
        internal Size leftImagesSize;
        internal Color expansionIndicatorColor;
        internal Color nodeConnectorColor;
        internal NodeConnectorStyle nodeConnectorStyle;
        internal NodeLevelOverridesCollection nodeLevelOverrides;
        internal TreeNodesCollection nodes;
        internal Override overrideObj;
        internal string pathSeparator;
        internal Size rightImagesSize;
        internal Scrollbar scrollable;
        internal Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook;
        internal bool showLines;
        internal bool showRootLines;

		#region GetObjectData
        /// <summary>
        /// Explicit interface implementation, so formatters reach it through ISerializable rather
        /// than as a public member of the sealed class.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {

            if (this.tree == null)
                return;

            // call our serialization routine
            this.tree.SerializationHelper(info, context);
        }
		#endregion GetObjectData
    }
    #endregion UltraTreeStreamer        
}
