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

        // The names the print screens use for the same surfaces.
        Generico=OTRO,
        Mate=MATE,
        SemiMate=SEMIMATE,
        Semibrillo=SEMIMATE,
        Brillo=BRILLO,
        SmoothLuster=SMOOTHLUSTER,
        UltraSmoothHiLuster=ULTRASMOOTHHILUSTER,
        FineGrainedLustre=FINEGRAINEDLUSTER,
        Seda=SEDA,
        Lustre=LUSTER,
        DeepMate=DEEPMATE,
        HighGloss=HIGHGLOSS,
        MateSeda=MATESEDA,
        Metalico=METALICO,
        DuraTrans=DURATRANS,
        SinPlastificar=SINPLASTIFICAR,

        // Further surfaces the print sorter ranks after the named ones, numbered 00-12 after the
        // last surface above.
        SinDefinir00=16,
        SinDefinir01=17,
        Vinilo=18,
        SinDefinir03=19,
        Ratsstuch=20,
        SinDefinir05=21,
        SinDefinir06=22,
        SinDefinir07=23,
        SinDefinir08=24,
        SinDefinir09=25,
        SinDefinir12=28,
    }
}
