/*
 * Defines sepia as a boolean image adjustment tagged SepiaScale, which is off by default. Duplicar
 * copies the adjustment with the same value.
 */
using Fenvavik.Util.Imagenes.Ajustes;

namespace Fenvavik.Util.Imagenes.Ajustes
{
    public class AjusteSepiaScale : AjusteBooleano
    {
        public AjusteSepiaScale() : this(false)
        {
        }

        public AjusteSepiaScale(bool valor) : base(TipoOpAjusteImagen.SepiaScale, valor)
        {
        }

        public override OpAjuste Duplicar()
        {
            return new AjusteSepiaScale(Valor);
        }
    }
}
