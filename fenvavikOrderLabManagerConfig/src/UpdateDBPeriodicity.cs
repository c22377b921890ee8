namespace fenvavik.OrderLabManagerConfig
{
    /// <summary>
    /// How often the products database is updated (at UpdateProductsConfig's hour and, weekly, its day).
    /// </summary>
    public enum UpdateDBPeriodicity
    {
        Never,
        Daily,
        Weekly
    }
}
