/*
 * Holds the navigator's display strings as public fields. The controller creates one instance and
 * overwrites the fields from its translator, so these initial values show only when no translator
 * is given.
 */
using System;

namespace fenvavik.iDesk
{
	public class iDeskMaterialNavigatorLocalization
	{    
		public String LocaleMaterialNavigatorTitle = "Material";
        public String LocaleClose = "Close";
		public String LocaleAddFromMyPC = "Añadir de mi PC";
		public String LocaleDownloadFromLaboratory = "Descargar del laboratorio";	
		public String LocaleMaterialCliparts = "DownloadMaterial_Cliparts";
		public String LocaleMaterialBackgrounds = "DownloadMaterial_Backgrounds";
		public String LocaleMaterialMasks = "DownloadMaterial_Masks";
		public String LocaleInfoMaxClipartsSize = "Tamaño máximo permitido [1000x1000] pixels";
		public String LocaleInfoMaxBackgroundsSize = "Tamaño máximo permitido [1000x1000] pixels";
	
	}
}
