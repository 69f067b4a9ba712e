// Stand-in for the program's image resources: the art is missing, so every image is a blank
// (transparent) placeholder bitmap.
using System.Drawing;

namespace Clipboard
{
    internal static class ImageResources
    {
        /// <summary>
        /// Every read makes a new blank 24 by 24 bitmap, where the program's resources hold real
        /// art.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(24, 24);

        internal static Bitmap altium_logo => Blank();
        internal static Bitmap bios => Blank();
        internal static Bitmap brd => Blank();
        internal static Bitmap bug => Blank();
        internal static Bitmap carpeta => Blank();
        internal static Bitmap close => Blank();
        internal static Bitmap COM => Blank();
        internal static Bitmap diccionarioaaaaaaaaaaaaaaaa => Blank();
        internal static Bitmap DXF => Blank();
        internal static Bitmap editosr => Blank();
        internal static Bitmap facebook => Blank();
        internal static Bitmap hand => Blank();
        internal static Bitmap handschematic_esquematicos_a_mano_melritix__1_ => Blank();
        internal static Bitmap HandSchematic_Tools1 => Blank();
        internal static Bitmap i2c => Blank();
        internal static Bitmap ImageFive => Blank();
        internal static Bitmap ImageFour => Blank();
        internal static Bitmap ImageOne => Blank();
        internal static Bitmap ImageSix => Blank();
        internal static Bitmap ImageThree => Blank();
        internal static Bitmap ImageTwo => Blank();
        internal static Bitmap Minus => Blank();
        internal static Bitmap mostrar_contrasena => Blank();
        internal static Bitmap ojo => Blank();
        internal static Bitmap pcb => Blank();
        internal static Bitmap pdf_filetype => Blank();
        internal static Bitmap rar => Blank();
        internal static Bitmap Resistive_divider => Blank();
        internal static Bitmap settings => Blank();
        internal static Bitmap telegrama => Blank();
        internal static Bitmap UnderscoreImage => Blank();
        internal static Bitmap ven => Blank();
        internal static Bitmap whatsapp => Blank();
        internal static Bitmap youtube => Blank();
    }
}
