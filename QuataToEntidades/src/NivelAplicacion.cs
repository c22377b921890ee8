namespace QuataTo.Entidades
{
	public enum NivelAplicacion : uint
	{
		BASICO=0x00000001,
		MEDIO=0x00000002,
		AVANZADO=0x00000004,
		TODOS=0xFFFFFFFF
	}
}
