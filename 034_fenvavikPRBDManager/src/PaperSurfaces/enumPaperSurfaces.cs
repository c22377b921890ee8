namespace fenvavik.PRBDManager.PaperSurfaces
{
    /// <summary>
    /// Values start at 1, so default(enumPaperSurfaces) is 0, which names no surface. Values are
    /// explicit and should stay fixed.
    /// </summary>
    public enum enumPaperSurfaces
    {
        OTRO=1,
        MATE=2,
        SEMIMATE=3,
        BRILLO=4,
        SMOOTHLUSTER=5,
        ULTRASMOOTHHILUSTER=6,
        FINEGRAINEDLUSTER=7,
        SEDA=8,
        LUSTER=9,
        DEEPMATE=10,
        HIGHGLOSS=11,
        MATESEDA=12,
        METALICO=13,
        DURATRANS=14,
        SINPLASTIFICAR=15,
    }
}
