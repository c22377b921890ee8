using System;
using System.Drawing;
using Leadtools;
using Leadtools.ImageProcessing.Color;

namespace fenvavik.utils.Image.Editing
{
    /// <summary>
    /// Edit Command Types
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// None command type
        /// </summary>
        None,
        /// <summary>
        /// Change Color Intensity Command
        /// </summary>
        ChangeColorIntensityCommand,
        /// <summary>
        /// Rotate Command
        /// </summary>
        RotateCommand,
        /// <summary>
        /// Change image brightness
        /// </summary>
        ChangeBrightness,
        /// <summary>
        /// Change Image Saturation
        /// </summary>
        ChangeSaturation,
        /// <summary>
        /// Change Image Contrast
        /// </summary>
        ChangeContrast,
        /// <summary>
        /// The ChangeIntensity is the same as Contrast but LTool have a
        /// Sharpening method result for images that contain text.
        /// </summary>
        ChangeIntensity,
    };

    /// <summary>
    /// Progress notification
    /// </summary>
    /// <param name="value"></param>
    public delegate void OnProgress(int value);

    /// <summary>
    /// Adl Command interface
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Execute the command
        /// </summary>
        /// <param name="im"></param>
        void Process(IRasterImage im);
    }
}
