using System.Drawing;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class ImagenesTests
	{
		// The red-eye editor: the adjustment is duplicated, the image's own is reset to neutral for editing, and
		// cancelling copies the saved one back whole; the copy is independent of the original.
		[Fact]
		public void AdjustmentSavedBeforeRedEyeEditingComesBackOnCancel()
		{
			AjusteImagen ajuste = new AjusteImagen();
			ajuste.Escala = 150;
			ajuste.Desplazamiento = new SizeF(3, -2);
			ajuste.Operaciones.AjusteAutoColorLevel.Invertir();
			ajuste.Operaciones.AjusteRedEyes.Establecer(new Size(800, 600), new[] { new Rectangle(10, 10, 5, 5) });

			AjusteImagen guardado = ajuste.Duplicar();
			ajuste.Restaurar();
			Assert.True(ajuste.EsNeutro);
			Assert.False(guardado.EsNeutro);

			ajuste.CopiarDe(guardado);
			Assert.Equal(150, ajuste.Escala);
			Assert.Equal(new SizeF(3, -2), ajuste.Desplazamiento);
			Assert.True(ajuste.Operaciones.TieneAjusteActivo(TipoOpAjusteImagen.AjusteAuto));
			Assert.True(ajuste.Operaciones.TieneAjusteActivo(TipoOpAjusteImagen.RedEyes));
			Assert.False(ajuste.EsVectorial);
		}

		// Each advanced-editing step replaces the operation of its kind on the image; a neutral balance (factors 0 or 1)
		// changes nothing.
		[Fact]
		public void AdvancedEditingStepReplacesTheOperationOfItsKind()
		{
			AjusteImagen ajuste = new AjusteImagen();
			ParametrosAjusteImagen paso = new ParametrosAjusteImagen();
			paso.EstablecerOp(new Fenvavik.Util.Imagenes.Ajustes.AjusteContraste(20, 0, 0));
			paso.Operaciones.RequierePluginIsys = true;
			ajuste.AplicarAjustes(paso);
			Assert.True(ajuste.Operaciones.TieneAjusteActivo(TipoOpAjusteImagen.Contraste));
			Assert.True(ajuste.Operaciones.RequierePluginIsys);

			paso = new ParametrosAjusteImagen();
			paso.EstablecerOp(new Fenvavik.Util.Imagenes.Ajustes.AjusteContraste(0, 0, 0));
			paso.EstablecerOp(new Fenvavik.Util.Imagenes.Ajustes.AjusteBalance(1, 0, 1));
			ajuste.AplicarAjustes(paso);
			Assert.True(ajuste.EsNeutro);
		}

		// The three editors name the two automatic enhancements differently; each name finds the same operation.
		[Fact]
		public void EveryEditorsNameOfTheAutomaticEnhancementsFindsIt()
		{
			OpsAjusteImagen ops = new AjusteImagen().Operaciones;
			ops.TienePerfectlyClear = true;
			Assert.True(ops.TieneAjusteActivo(TipoOpAjusteImagen.PerfeytCollor));
			Assert.True(ops.TieneAjusteActivo(TipoOpAjusteImagen.MejoraPerfectClear));
			Assert.False(ops.TieneAjusteActivo(TipoOpAjusteImagen.Regular));
		}

		// A photo is fitted inside the render box keeping its shape (for the spool copy) and scaled to cover the frame.
		[Fact]
		public void FitKeepsTheShapeAndFillCoversTheFrame()
		{
			Assert.Equal(new SizeF(100, 50), Encajado.EncajarMarco(new SizeF(100, 100), new SizeF(400, 200), OpcionesEncajado.Ninguna));
			Assert.Equal(1f, Encajado.EscalarParaRellenar(new SizeF(50, 50), new SizeF(100, 50)));
			Assert.Equal(270f, AjusteImagen.NormalizarAngulo(-90f));

			// A 200x100 photo in a 100x100 mm frame of a 25.4 ppp reference: the frame is 100x100 px, the whole photo
			// fits as 100x50 in its middle, and filling takes the 100x100 px of the photo's centre.
			using (Bitmap referencia = new Bitmap(10, 10))
			{
				referencia.SetResolution(25.4f, 25.4f);
				using (Graphics g = Graphics.FromImage(referencia))
				{
					g.PageUnit = GraphicsUnit.Millimeter;
					MarcoImagen marco = new MarcoImagen(new Size(200, 100), g, new RectangleF(0, 0, 100, 100));
					Assert.Equal(new RectangleF(0, 0, 100, 100), marco.AreaMarcoPixF);
					Assert.Equal(new RectangleF(0, 25, 100, 50), marco.EncajarImagenPixF());
					Assert.Equal(new RectangleF(50, 0, 100, 100), marco.RellenarMarcoPixF());
				}
			}
		}
	}
}
