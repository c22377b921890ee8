/*
 * Immutable record of one family, attribute, type and value, all strings, set once in the
 * constructor and exposed through read-only properties.
 */
namespace QuataTo.Entidades
{
    public class FamiliaAtributoPrint
    {
        private string familia;
        private string atributo;
        private string tipo;
        private string valor;
        
        /// <summary>
        /// Arguments are stored as given with no checks, so any of them may be null or empty.
        /// </summary>
        public FamiliaAtributoPrint( string familia, string atributo, string tipo, string valor )
        {
            this.familia = familia;
            this.atributo  = atributo;
            this.tipo   = tipo;
            this.valor = valor;
        }

        public string Familia
        {
            get { return familia; }
        }
        public string Atributo
        {
            get { return atributo; }
        }
        public string Tipo
        {
            get { return tipo; }
        }
        public string Valor
        {
            get { return valor; }
        }
    }

}
