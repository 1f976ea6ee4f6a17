/*
 * One element placed on a template: LType, position LX/LY, size, LWeight and text, tied back to
 * its template by Lsuid.
 */
namespace cyriZa.Model
{
   public class MTemplate_Label
    {
        public int Lsuid { get; set; }

       public int LType { get; set; }

       public int LX { get; set; }

       public int LY { get; set; }

       public int LWidth { get; set; }

       public int LHeight { get; set; }

       public int LWeight { get; set; }

       public string LCodePosition { get; set; }

       /// <summary>
       /// LPtrIndex and LPtr hold an int and a string side by side; nothing here keeps the two
       /// consistent.
       /// </summary>
       public int LPtrIndex { get; set; }
       public string LPtr { get; set; }
    }
}
