/*
 * Exposes the assembly's embedded images as static Bitmap properties, each of which loads its
 * image by file name through one shared private helper.
 */
namespace Scada.Server.Modules.MelvoLor.View.Properties
{
    /// <summary>
    /// Provides the images embedded in the assembly.
    /// <para>Предоставляет изображения, встроенные в сборку.</para>
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each getter runs on every read, so every access builds a new Bitmap rather than
        /// returning a cached one, and two reads give two separate objects.
        /// </summary>
        internal static Bitmap add => GetImage("add.png");
        internal static Bitmap collapse_all => GetImage("collapse_all.png");
        internal static Bitmap connect => GetImage("connect.png");
        internal static Bitmap copy => GetImage("copy.png");
        internal static Bitmap cut => GetImage("cut.png");
        internal static Bitmap delete => GetImage("delete.png");
        internal static Bitmap edit => GetImage("edit.png");
        internal static Bitmap find => GetImage("find.png");
        internal static Bitmap gate => GetImage("gate.png");
        internal static Bitmap mapping => GetImage("mapping.png");
        internal static Bitmap move_down => GetImage("move_down.png");
        internal static Bitmap move_up => GetImage("move_up.png");
        internal static Bitmap options => GetImage("options.png");
        internal static Bitmap paste => GetImage("paste.png");
        internal static Bitmap transfer => GetImage("transfer.png");

        /// <summary>
        /// Loads the embedded image.
        /// </summary>
        private static Bitmap GetImage(string fileName)
        {
            // This constructor looks up the manifest resource scoped by the namespace of the given
            // type, so each image must be embedded under this namespace; a missing name makes the
            // constructor throw.
            return new Bitmap(typeof(Resources), fileName);
        }
    }
}
