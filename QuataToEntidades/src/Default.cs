/*
 * Holds one work type's image settings: compression, minimum and maximum DPI and whether to
 * optimize. The values are plain fields set by the constructor and changed later through the
 * properties, with no checks between them.
 */
namespace QuataTo.Entidades
{
    public sealed class Default 
    {
        private string worktype;
        private int compresion;
        private int dpiminimo;
        private int dpimaximo;
        private bool optimizar;

        public Default(string worktype, int compresion, int dpiminimo, int dpimaximo, bool optimizar)
        {
            // An empty string leaves the field at its default null, so ToString and WorkType
            // return null in that case; a null argument passes this test and is stored as is.
            if (worktype != "")
            {
                this.worktype = worktype;
            }
            this.compresion = compresion;
            this.dpiminimo  =  dpiminimo;
            // No check keeps dpiminimo at or below dpimaximo.
            this. dpimaximo = dpimaximo;
            this.optimizar = optimizar;
        }
        public override string ToString() {
            return worktype;
        }
        public string WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }
        public int Compresion
        {
            get { return compresion; }
            set { compresion = value; }
        }
        public int Dpiminimo
        {
            get { return dpiminimo; }
            set { dpiminimo = value; }
        }
        public int Dpimaximo
        {
            get { return dpimaximo; }
            set { dpimaximo = value; }
        }
        public bool Optimizar
        {
            get { return optimizar; }
            set { optimizar = value; }
        }
    }
}
