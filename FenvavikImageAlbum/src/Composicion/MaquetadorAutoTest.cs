/*
 * Automatic layout variant whose factory overrides return the test sheet distributor and the test
 * photo distributor, both built on the base's trace context.
 */
namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Descripción breve de MaquetadorAutoTest.
	/// </summary>
	public sealed class MaquetadorAutoTest:MaquetadorALBUMAuto
	{
		//---------------------------------------------------------------------
		public MaquetadorAutoTest(Util.Traza.IContextoTraza traza):base(traza)
		{
		}
		//---------------------------------------------------------------------
		protected override IDistribuidorMaquetacion CrearDistribuidorHojas(CompositorComposicion compositor)
		{
			// A new distributor is created on each call, and the compositor argument is not passed
			// on.
			return new DistribuidorHojasTest(base.Traza);
		}
		//---------------------------------------------------------------------
		protected override IDistribuidorFotosMarcos CrearDistribuidorFotos(CompositorComposicion compositor)
		{
			return new DistribuidorFotosAutoTest(base.Traza);
		}
	}
}
