/*
 * A named template with five int settings, width, height and gap among them, all 0 until set.
 */
namespace cyriZa.Model
{
  public   class MTemplate
    {

      public int Luid { get; set; }

      public string LName { get; set; }

      public int LWidth { get; set; }

      public int LHeight { get; set; }

      public int Lgap { get; set; }

      public int Lprinter { get; set; }




    }
}
