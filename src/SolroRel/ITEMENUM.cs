/*
 * Item identifiers with fixed, explicitly assigned, unevenly spaced numeric values.
 */
namespace SolroRel;

public enum ITEMENUM { 
   ITEM_TOUCHPAD=1001, 
   ITEM_WIRELESS=1006, 
   ITEM_NUMOVERLAY=1011, 
   ITEM_CURSOROVERLAY=1016, 
   ITEM_KBB=1021, 
   ITEM_POWERPLAN=1028,
}
