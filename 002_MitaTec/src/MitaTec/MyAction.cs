/*
 * Declares delegate types for callbacks with zero to seventeen parameters: MyAction for those that
 * return nothing, MyFunc for those that return a value of type R. Each name is reused across
 * generic arities, so the number of type arguments picks the declaration. NetworkSystem's handler
 * table, for example, stores MyAction<object, NetConnection>.
 */
namespace MitaTec
{
	/// <summary>
	/// The parameterless form is non-generic, which lets it share its name with the generic forms
	/// below.
	/// </summary>
	public delegate void MyAction();
	/// <summary>
	/// Arguments follow the type parameters in order. A method group with a matching signature
	/// converts to this type, but an instance of another delegate type with the same signature,
	/// such as System.Action&lt;T1&gt;, does not convert implicitly.
	/// </summary>
	public delegate void MyAction<T1>(T1 t1);
	/// <summary>
	/// Invoking a combined delegate, built with +=, calls each method in the order added. An
	/// exception in one stops the rest.
	/// </summary>
	public delegate void MyAction<T1, T2>(T1 t1, T2 t2);
	public delegate void MyAction<T1, T2, T3>(T1 t1, T2 t2, T3 t3);
	public delegate void MyAction<T1, T2, T3, T4>(T1 t1, T2 t2, T3 t3, T4 t4);
	public delegate void MyAction<T1, T2, T3, T4, T5>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7);
	/// <summary>
	/// Type arguments may differ or repeat freely: MyAction&lt;int, int, ...&gt; is valid.
	/// </summary>
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15);
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16);
	/// <summary>
	/// The largest MyAction takes seventeen arguments, and there is no declaration for more.
	/// </summary>
	public delegate void MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16, T17 t17);
	/// <summary>
	/// R always comes last, after the argument types, so MyFunc&lt;R&gt; takes nothing and returns
	/// R.
	/// </summary>
	public delegate R MyFunc<R>();
	/// <summary>
	/// Example: MyFunc&lt;int, string&gt; takes an int and returns a string.
	/// </summary>
	public delegate R MyFunc<T1, R>(T1 t1);
	/// <summary>
	/// When several methods are combined into one MyFunc, invoking it calls each in order and
	/// returns only the last one's result.
	/// </summary>
	public delegate R MyFunc<T1, T2, R>(T1 t1, T2 t2);
	public delegate R MyFunc<T1, T2, T3, R>(T1 t1, T2 t2, T3 t3);
	public delegate R MyFunc<T1, T2, T3, T4, R>(T1 t1, T2 t2, T3 t3, T4 t4);
	public delegate R MyFunc<T1, T2, T3, T4, T5, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15);
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16);
	/// <summary>
	/// The largest MyFunc has seventeen argument types followed by R, eighteen type arguments in
	/// all.
	/// </summary>
	public delegate R MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, R>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16, T17 t17);
}
