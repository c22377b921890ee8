/*
 * Serializable record of one history entry, held in public fields with the date as text.
 */
using System;

namespace fenvavik.Kiosk
{
  [Serializable]
  public class HistoryAction
  {
    public int ID;
    public string WorType;
    public string Code;
    public string Action;
    public int ActionId;
    public string Name;
    public string Description;
    public string Date;
	}
}
