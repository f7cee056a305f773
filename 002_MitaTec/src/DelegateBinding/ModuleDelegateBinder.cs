/*
 * Fills every public field of a type, found by row number, with a delegate of that type bound to a
 * method resolved from the field's own token; the static constructor must set the module first.
 */
namespace DelegateBinding
{
    using System;





    using System.Reflection;  

    using System.Reflection.Emit;
    
    class ModuleDelegateBinder
    {
		internal static Module module;
		
        internal static void BindDelegates(int typemdt)
        {
            // Adding 0x02000000 selects the TypeDef table, so typemdt is a row number.
            Type tp = module.ResolveType(typemdt + 2 * 0x1000000);
            
            foreach (FieldInfo f in tp.GetFields())
            {
                
				// A field token (0x04xxxxxx) plus 0x06000000 gives a MemberRef token (0x0Axxxxxx)
				// with the same row.
				MethodInfo method = (MethodInfo)module.ResolveMethod(f.MetadataToken + 6 * 0x1000000);
                
                f.SetValue(null, Delegate.CreateDelegate(tp, method));
            }
        }
		
        static ModuleDelegateBinder()
        {
			
            module = typeof (ModuleDelegateBinder).Assembly.ManifestModule;
        }

        internal delegate void ObjectAction(object o);

    }
}
