namespace fenvavik.OrderModel
{
  /// <summary>
  /// Only ALL_IS_OK means success. Numbering starts at 1, so default value 0 is neither success nor
  /// a named error.
  /// </summary>
  public enum enumPromotionError
    {
        /// <summary>
        /// All is OK
        /// </summary>
        ALL_IS_OK = 1,  
        /// <summary>
        /// Promotion invalid
        /// </summary>
        PROMOTION_NOT_VALID = 2,
        /// <summary>
        /// User promotion exist
        /// </summary>
        PROMOTION_EXIST_MAIL = 3,
        /// <summary>
        /// Promotion not enough to whish budget
        /// </summary>
        PROMOTION_NOT_ENOUGH_AMOUNT = 4, 
        /// <summary>
        /// Promotion not valid for this product
        /// </summary>
        PROMOTION_PRODUCT_NOT_VALID = 5 , 
     }
}
