/*
 * Holds the per-form layout entries that ClassUI reads from and writes to XML.
 */
using System.Collections.Generic;

namespace Comp
{
  public class ClassForms
  {
    public ClassForms()
    {
      Forms=new List<ClassForm>();
    }
    public List<ClassForm> Forms {get;set;}
  }
}
