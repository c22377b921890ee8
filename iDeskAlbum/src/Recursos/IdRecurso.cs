/*
 * Holds PNG resource file names as static read-only strings. The private constructor stops anyone
 * creating an instance, so callers use the fields directly.
 */
namespace iDeskAlbum.Recursos
{
    public sealed class IdRecurso
    {
        private IdRecurso()
        {
        }

        public static readonly string marca_uso = "marca_uso.png";
        public static readonly string alerta_resolucion = "alerta_resolucion.png";
        public static readonly string alerta_margen = "alerta_margen.png";
        public static readonly string marca_nouso = "marca_nouso.png";
        public static readonly string marca_uso_grande = "marca_uso_grande.png";


    }
}
