/*
 * Applies the stored defence value to a character's actual property as a relative change to its
 * defence base.
 */
using ScriptRuntime;

namespace MitaTec
{ 
    [System.Runtime.InteropServices.ComVisible(true)]
    public class DynamicAttributes
    {
        public int ADefence; //物防

        public void RefixAttribute(CharacterInfo entity)
        {
            entity.GetActualProperty().SetADefenceBase(Operate_Type.OT_Relative, ADefence);
        }
    }
}
