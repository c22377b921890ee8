/*
 * Lists kiosk login result codes starting at 1, so the default value 0 matches no member.
 */
namespace fenvavik.OrderModel
{
  public enum enumKioskError
    {
      ALL_IS_OK = 1, 
      LOGIN_FAILED = 2,
      IS_LOCKED = 3, 
      MAC_IS_NOT_VALID = 4,           
      
    }
    
}
